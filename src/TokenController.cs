using UnityEngine;

/// <summary>
/// Attached to the tokens START, EXIT and Token1 to Token8. A click hands the token's name to the
/// GameController, and a tactic token plays its battle sound.
/// </summary>
public class TokenController : MonoBehaviour
{
    private void OnMouseOver()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            Sound sound = GameObject.Find("Soundplayer").GetComponent<Sound>();
            GameController game = GameObject.Find("Main Camera").GetComponent<GameController>();
            if (gameObject.name.Equals("Token1"))
                sound.playGunSound();
            if (gameObject.name.Equals("Token2"))
                game.ShakeLampenSchirm();
            if (gameObject.name.Equals("Token3"))
                sound.playSnipeSound();
            if (gameObject.name.Equals("Token4"))
                sound.playMineSound();
            if (gameObject.name.Equals("Token5"))
                sound.playAirplaneSound();
            game.ClickToken(gameObject.name);
        }
    }
}
