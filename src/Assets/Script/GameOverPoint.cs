using UnityEngine;

public class GameOverPoint : MonoBehaviour
{
    public UIManager GameOverREF;
    // Start is called before the first frame update
    void Start()
    {
        GameOverREF = FindObjectOfType<UIManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Any collider entering this trigger ends the game, whatever its tag.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D colli)
    {
        GameOverREF.GameOver();
    }
}
