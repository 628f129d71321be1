using UnityEngine;

public class PlatformSpawner : MonoBehaviour
{
    public GameObject Platform;
    private float CreateTimer = 3f;
    private float YPosi = -2.33f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        CreatePlatform();
    }
    void CreatePlatform()
    {
        CreateTimer -= Time.deltaTime;
        // Every 3 seconds spawns at x 15.48, each platform 1.33 higher: -2.33, then -1.0, then
        // 0.33.
        if (CreateTimer < 0)
        {
            transform.position = new Vector2(15.48f, YPosi);
            Instantiate(Platform, transform.position, transform.rotation);
            CreateTimer = 3f;
            YPosi += 1.33f;
        }
    }
}
