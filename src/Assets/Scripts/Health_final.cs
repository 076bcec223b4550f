/*
 * Tracks hit points starting at max_health, takes Damage and Heal calls, and destroys the object
 * once health reaches zero.
 */
using UnityEngine;

[RequireComponent(typeof(Collider2D))]
public class Health_final : MonoBehaviour
{
    private float health;
    public float max_health = 3f;
    void Start()
    {
        health = max_health;
    }

    public void Damage(float damage){
        health -= damage;
        if (health <= 0f)
            Die();
    }
    public void Heal(float heal){
        health += heal;
        // Keeps healing within 0 to max_health.
        health = Mathf.Clamp(health, 0f, max_health);
    }

    public void Die(){
        Destroy(gameObject);
    }
}
