/*
 * Steers an enemy by messages: each frame it sends Move with its current direction, and repeating
 * timers send Shoot at the Player-tagged object and pick a new direction.
 */
using UnityEngine;

public class Basic_AI_final : MonoBehaviour
{
    public GameObject target;
    public float shoot_frequency;
    public float movement_frequency;
    public Vector2 direction;
    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player");
        InvokeRepeating("ShootAI", 0f, shoot_frequency);
        InvokeRepeating("ChangeMovement", 0f, movement_frequency);

    }

    // Update is called once per frame
    void Update()
    {
        SendMessage("Move", direction);
    }
    void ShootAI(){
        SendMessage("Shoot", (Vector2)target.transform.position);
    }
    void ChangeMovement(){
        // Integer Range excludes the upper bound, so each axis is -1, 0 or 1; (0,0) leaves the
        // enemy standing still.
        direction = new Vector2(Random.Range(-1, 2), Random.Range(-1, 2));
        direction.Normalize();
    }
}
