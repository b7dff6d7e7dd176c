using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{

    public UnityEngine.UI.Button Music;
    public Sprite soundOn;
    public Sprite soundOff;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Toggles the sprite. Any sprite other than soundOn is switched to soundOn.
    /// </summary>
    public void UpdateUI() {
        if(Music.image.sprite == soundOn) {
            Music.image.sprite = soundOff;
        }else{
            Music.image.sprite = soundOn;
        }
    }
}
