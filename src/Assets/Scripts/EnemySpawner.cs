/*
 * Spawns enemy prefabs at random points inside the spawn_min to spawn_max rectangle on a timer,
 * with the batch size growing on a second timer; nothing spawns while the Enemy-tagged count is at
 * the cap.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour{
    public GameObject enemy_prefab;
    public Vector2 spawn_min;
    public Vector2 spawn_max;

    public float spawn_frequency = 5f;
    private int n_enemies = 1;
    public float spawn_increment_frequency = 10f;
    public float spawn_incrememt = 1.0f;

    public int max_num_enemies = 10;
    // Start is called before the first frame update
    void Start(){
        InvokeRepeating("SpawnEnemy", 0f, spawn_frequency);
        InvokeRepeating("IncrementSpawn", 0f, spawn_increment_frequency);
    }
    
    public void SpawnEnemy(){
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        // The cap is checked once per batch, so a batch can overshoot it: with 9 enemies, cap 10
        // and n_enemies 3, the count reaches 12.
        if (enemies.Length < max_num_enemies){
            for (int i = 0; i < n_enemies; i++){
                Vector2 pos = new Vector2(Random.Range(spawn_min.x, spawn_max.x), Random.Range(spawn_min.y, spawn_max.y));
                Instantiate(enemy_prefab, pos, Quaternion.identity);
            }
        }
    }

    void IncrementSpawn(){
        n_enemies++;
    }

}
