/*
 * Handles Move messages by setting the Rigidbody2D velocity to direction times speed, replacing
 * any earlier velocity.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class Movement_final : MonoBehaviour
{
    private Rigidbody2D rbody;
    public float speed = 5f;
    void Awake(){
        rbody = GetComponent<Rigidbody2D>();
    }

    public void Move(Vector2 direction){
        rbody.velocity = direction * speed;
    }
}
