using UnityEngine;

public class CameraController : MonoBehaviour
{
    public PlayerControl player;
    private float distancemove;
    private Vector3 playerposi;
    
    // Start is called before the first frame update
    void Start()
    {
        player = FindObjectOfType<PlayerControl>();
        playerposi = player.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Only the player's vertical change since last frame moves the camera; x and z stay put.
        distancemove = player.transform.position.y - playerposi.y;
        transform.position = new Vector3(transform.position.x, transform.position.y + distancemove, transform.position.z);
        playerposi = player.transform.position;
    }
}
