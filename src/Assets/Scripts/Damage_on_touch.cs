/*
 * Projectile damage: on any trigger contact it destroys itself and sends Damage to the other
 * object, which need not have a receiver.
 */
using UnityEngine;

[RequireComponent(typeof(Collider2D))]
public class Damage_on_touch : MonoBehaviour
{
    public LayerMask mask;
    public GameObject shooter;
    public float damage = 1f;
    /// <summary>
    /// Needs SetSource first; a shooter tagged neither Player nor Enemy leaves the layer unchanged.
    /// </summary>
    public void Init(){
        if(shooter.CompareTag("Player")){
            gameObject.layer = LayerMask.NameToLayer("Player");
        }else if(shooter.CompareTag("Enemy")){
            gameObject.layer = LayerMask.NameToLayer("Enemy");
        }
    }

    public void SetSource(GameObject g){
        shooter = g;
    }

    void OnTriggerEnter2D(Collider2D col){
        Destroy(gameObject);
        col.gameObject.SendMessage("Damage", damage, SendMessageOptions.DontRequireReceiver);
    }
}
