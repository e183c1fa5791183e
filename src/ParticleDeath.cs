using UnityEngine;

public class ParticleDeath : MonoBehaviour
{
    private float deathTimer = 1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Removes the object about one second after spawning, one frame after expiry.
        if(deathTimer <= 0)
        {
            Destroy(this.gameObject);
        } else
        {
            deathTimer -= Time.deltaTime;
        }
    }
}
