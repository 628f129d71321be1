/*
 * Gives the player a variable-height jump: a click while grounded sets an upward velocity, and
 * while the button stays held, each physics step keeps that velocity until jumptime seconds of
 * holding are spent.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    public float jumpforce;
    public AudioSource Sound;
    public Rigidbody2D rb2d;
    public LayerMask whatIsGround;
    public float jumptime;
    private Collider2D MyCollider;
    private bool ground;
    private float jumptimecounter;
    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        MyCollider = GetComponent<Collider2D>();
        jumptimecounter = jumptime;
    }

    void Update()
    {
        // Clicks are ignored while time is stopped, so no jump starts before play begins or while
        // paused.
        if (Input.GetKeyDown(KeyCode.Mouse0) && ground == true && Time.timeScale > 0)
        {
            Sound.Play();
            rb2d.velocity = new Vector2(0,  jumpforce);
        }
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            // Releasing the button ends the hold for this jump; landing refills it in FixedUpdate.
            jumptimecounter = 0;
        }
    }

    void FixedUpdate()
    {
        ground = Physics2D.IsTouchingLayers(MyCollider, whatIsGround);
        if(Input.GetKey(KeyCode.Mouse0) && jumptimecounter > 0)
        {
            rb2d.velocity = new Vector2(0, jumpforce);
            jumptimecounter -= Time.deltaTime;
        }
        if(ground == true)
        {
            jumptimecounter = jumptime;
        }
    }
}
