/*
 * Each frame sends Move from the keyboard axes and, on a left-click press, sends Shoot at the
 * mouse's world position.
 */
using UnityEngine;

public class player_input_final : MonoBehaviour
{
 	// Update is called once per frame
	void Update () {
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		bool left_mouse_down = Input.GetKeyDown(KeyCode.Mouse0);

		Vector2 mouse_pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		Vector2 direction = new Vector2(horizontal, vertical);
        // Any nonzero input becomes unit length, so speed stays constant and diagonals aren't
        // faster.
        direction.Normalize();
		SendMessage("Move", direction);

		if (left_mouse_down){
			SendMessage("Shoot", mouse_pos);
		}
	}
}
