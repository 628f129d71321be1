/*
 * Obstacles slide left each physics step until they touch the WhatsThis layers, then stop for
 * good. They read the score from the scene's UIManager to speed up, add a point on a player
 * collision, and end the game on a player trigger.
 */
using UnityEngine;

public class Obstacle_Script : MonoBehaviour
{
    public float ObsSpeed;
    public LayerMask WhatsThis;
    public UIManager ScoreRef;

    private float levelupPoint = 4f;
    private Collider2D ObsColli;
    private bool IsTouched;
    private bool Touched;


    // Start is called before the first frame update
    void Start()
    {
        ObsColli = GetComponent<Collider2D>();
        ScoreRef = FindObjectOfType<UIManager>();
        ObsSpeed = 5f;
    }
    private void FixedUpdate()
    {
        IsTouched = Physics2D.IsTouchingLayers(ObsColli, WhatsThis);
        if (IsTouched)
        {
            Touched = true;
        }
        // Each time the score passes the threshold, both speed and threshold rise by 2: at score 5
        // the speed goes from 5 to 7, and the next raise waits for a score above 6.
        if (ScoreRef.ScoreCount > levelupPoint)
        {
            ObsSpeed += 2f;
            levelupPoint += 2f;
        }
        if (!Touched)
        {
            transform.Translate(new Vector2(-ObsSpeed, 0) * Time.deltaTime);
        }
    }
    private void OnCollisionEnter2D(Collision2D coll)
    {
        if(coll.gameObject.tag == "Player")
        {
            ScoreRef.ScoreCount++;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            ScoreRef.GameOver();
        }
    }
}
