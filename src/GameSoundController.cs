using UnityEngine;

/// <summary>
/// Plays every game sound through the AudioSources on the object tagged GameSound; index 0 carries
/// effects, 1 background sound and 2 level music.
/// </summary>
public class GameSoundController : MonoBehaviour 
{

    //BURNING SOUND
    public AudioClip burnSound;
    public AudioClip burnSound02;
    
    //FRYER SOUND
    public AudioClip fryingSound;

    //PRODUCT READY
    public AudioClip readySound;
    public AudioClip sound02;

    //CUSTOMER'S ORDER COMES POP SOUND
    public AudioClip orderPop;

    //Level Passed
    public AudioClip levelComplete;

    //Level Fail
    public AudioClip levelFail;

    //Efect Sounds
    public AudioClip ketchupSound;
    public AudioClip topingSound;
    public AudioClip trashSound;
    public AudioClip happyNappy;
    public AudioClip sadSady;
    public AudioClip bunFill;
    public AudioClip platePlacement;
    public AudioClip prodDelivery;

    //Popup Window
    public AudioClip panel1PopupIN;
    public AudioClip panel1PopupOUT;

    //Click Sound
    public AudioClip buttonSound;

    //Lolli Boost Effect
    public AudioClip lolliSound;
                
    //Popup Window
    public AudioClip panel2PopupIN;
    public AudioClip panel2PopupOUT;

    //Juicer
    public AudioClip[] juicerMachine;

    //All Audio Sources Of The Game Sound Object
    private AudioSource[] audioSource;


    /// <summary>
    /// The GameSound object needs at least three AudioSource components in this order, or the
    /// indexing below throws.
    /// </summary>
    void Awake()
    {
        //Get All Sounds
        audioSource = GameObject.FindWithTag("GameSound").GetComponents<AudioSource>();
        
        //Stop Music
        GameObject.FindWithTag("BackgroundMusic").GetComponent<TheBackgroundMusic>().StopMusic();

        //If Music Setting Is OFF
        if (PlayerPrefs.GetInt("MusicSetting") == 1)
        {
            //Stop All Music
            audioSource[1].Stop();
            audioSource[2].Stop();
        }

        //If Sound Setting Is OFF
        if (PlayerPrefs.GetInt("SoundSetting") == 1)
        {
            //Mute The Sound Effects
            audioSource[0].mute = true;
        }

        //If Stereo Boost Is Active, And Music Is ON
        if (TheBoostActivator.isStereoActive && PlayerPrefs.GetInt("MusicSetting") != 1)
        {
            //Play Level Music
            audioSource[2].Play();

            //Stop Background Sound
            audioSource[1].Stop();
        }

    }


    //Pause
    public void PauseMusic()
    {
        // Muting keeps both tracks at their current position so UnPauseMusic picks up where they
        // were.
        audioSource[1].mute = true;
        audioSource[2].mute = true;
    }

    //Resume
    public void UnPauseMusic()
    {
        audioSource[1].mute = false;
        audioSource[2].mute = false;
    }




    /////SOUNDS

    //Burning Sound
    public void BurningSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(burnSound, 1f);
    }

    //Sound #2
    public void Sound02()
    {
        //Play Sound
        audioSource[0].PlayOneShot(sound02, 1f);
    }

    //Customer Order Pop Sound
    public void CustomerOrderPopSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(orderPop, 0.63f);
    }

    //Frying Sound
    public void FryingSound()
    {
        // Every effect goes through source 0, so the mute from the sound setting applies to all of
        // them.
        audioSource[0].PlayOneShot(fryingSound, 1f);
    }

    //Prduct Ready
    public void ProductReadySound()
    {
        audioSource[0].PlayOneShot(readySound, 0.21f);
    }

    //Success
    public void LevelSuccessSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(levelComplete, 0.55f);
    }

    //Fail
    public void LevelFailSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(levelFail, 0.93f);
    }


    //Ketchup Sound
    public void KetchupSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(ketchupSound, 1f);
    }

    //Extra Toping
    public void ExtraToppingSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(topingSound, 1f);
    }

    //Trash Bin Sound
    public void TrashBinSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(trashSound, 0.7f);
    }

    //Customer Happy Sound
    public void CustomerHappySound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(happyNappy, 0.2f);
    }

    //Bun Filling Sound
    public void BunFillingSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(bunFill, 1f);
    }

    //Plate Placement Sound
    public void PlatePlacementSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(platePlacement, 0.75f);
    }

    //Customer Sad Sound
    public void CustomerSadSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(sadSady, 1f);
    }

    //Delivery Drink
    public void ProductDeliverySound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(prodDelivery, 1f);
    }

    //Pop Up IN
    public void PanelPopupINSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(panel1PopupIN, 0.7f);
    }

    //Pop Up OUT
    public void PanelPopupOUTSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(panel1PopupOUT, 0.7f);
    }

    //Button Clicked
    public void ButtonClicked()
    {
        //Play Sound
        audioSource[0].PlayOneShot(buttonSound, 1f);
    }

    //Panel IN Sound
    public void PanelINSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(panel2PopupIN, 1f);
    }

    //Panel OUT Sound
    public void PanelOUTSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(panel2PopupOUT, 1f);
    }

    //Juicer Machine 7 Sec
    public void Jucier7secSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(juicerMachine[0], 0.55f);
    }

    //Juicer Machine 5 Sec
    public void Jucier5secSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(juicerMachine[1], 0.55f);
    }

    //Juicer Machine 3 Sec
    public void Jucier3secSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(juicerMachine[2], 0.55f);
    }

    //Play Lolli Sound
    public void LolliBoostSound()
    {
        //Play Sound
        audioSource[0].PlayOneShot(lolliSound, 0.8f);
    }

}
