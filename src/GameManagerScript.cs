using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManagerScript : MonoBehaviour
{
    bool entered;
    // Start is called before the first frame update
    void Start()
    {
        // Survives scene loads, so Escape still quits in later scenes.
        DontDestroyOnLoad(gameObject);
        entered = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The entered flag stops later Space presses from reloading scene 1.
        if (Input.GetKeyDown(KeyCode.Space) && entered == false)
        {
            SceneManager.LoadScene(1);
            entered = true;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
