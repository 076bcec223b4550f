/*
 * Fires a bullet from this object toward a world point and destroys it after one second.
 */
using UnityEngine;

public class Shoot_final : MonoBehaviour
{
    public GameObject bullet_prefab;
    public void Shoot(Vector2 target){
        GameObject bullet = Instantiate(bullet_prefab, gameObject.transform.position, Quaternion.identity);
        Vector2 direction = target - (Vector2)gameObject.transform.position;
        direction.Normalize();

        bullet.SendMessage("SetSource", gameObject);
        bullet.SendMessage("Move", direction);
        
        // Must follow SetSource, since Init reads the shooter.
        bullet.SendMessage("Init");
        Destroy(bullet, 1f);

    }

}
