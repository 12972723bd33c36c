/*
 * Drives the main menu. The play button reveals car stats and the race panel, next and back step
 * indice through three cars, buy spends saved points to unlock cars 2 and 3, and racer opens the
 * championship items. Choosing route A or B zeroes four per-racer PlayerPrefs ints; a coroutine
 * then waits two seconds, stores a track name under "fase" chosen by indice and activates
 * chamar_ads. Ownership is kept in the PlayerPrefs strings "carro2" and "carro3" set to "true",
 * and points in the int "pts". Every button reads indice, so it must match the car currently
 * shown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class menu1 : MonoBehaviour
{


    public GameObject painelBotton;
    public Text pontuacao;
    public GameObject playgameb;
    public GameObject race;
    public GameObject dadoscarro1;
    public GameObject dadoscarro2;
    public GameObject dadoscarro3;
    public GameObject pricezerado;
    public AudioClip select;
    public GameObject itenschamp;
    public GameObject loading;
    /// <summary>
    /// 1-based index of the car on screen, from 1 to 3. nextcar and backcar keep it in step with
    /// which carroN object is active, and buycar, racer and both chamarFases coroutines branch on
    /// it.
    /// </summary>
    public int indice = 1;
    public GameObject carro1;
    public GameObject carro2;
    public GameObject carro3;
    public GameObject btnext;
    public GameObject btback;
    public GameObject btracer;
    public GameObject btbuy;
    public AudioClip coin;
    public GameObject price2;
    public GameObject price3;
    public GameObject ratingB;
    public GameObject fastercar;
	public GameObject watchVideoMenu;
	public GameObject botaoFree;
	public GameObject videoRecompensa;
    public GameObject crossPromotionUI;
    /// <summary>
    /// Activated at the end of either chamarFases coroutine, after "fase" has been written.
    /// </summary>
    public GameObject chamar_ads;

    
    #region START
    void Start()
    {


        // Points are appended after a literal "00", so 45 points reads "Pts: 0045" and 120 reads
        // "Pts: 00120". The label is written only here.
        pontuacao.text = "Pts: 00" + PlayerPrefs.GetInt("pts");



    }

    #endregion


    #region PLAY GAME BUTTON
    public void playgame()
    {
        // Shows the first car's stats and the race panel whatever indice holds. It also hides the
        // play and rating buttons.
        audio.PlayOneShot(select);
        playgameb.gameObject.SetActive(false);
        ratingB.gameObject.SetActive(false);
        dadoscarro1.gameObject.SetActive(true);
        race.gameObject.SetActive(true);
	
		
    }
    #endregion
    #region RACER BUTTON
    public void racer()
    {
        audio.PlayOneShot(select);
        dadoscarro1.gameObject.SetActive(false);
        dadoscarro2.gameObject.SetActive(false);
        dadoscarro3.gameObject.SetActive(false);
        race.gameObject.SetActive(false);
        itenschamp.gameObject.SetActive(true);
        painelBotton.SetActive(false);
        pricezerado.gameObject.SetActive(false);
        // fastercar is shown only for car 1; cars 2 and 3 hide it.
        if (indice == 1)
            fastercar.gameObject.SetActive(true);
        else
            fastercar.gameObject.SetActive(false);
    }
    #endregion
    #region BUTTON A
    public void goA()
    {
        itenschamp.gameObject.SetActive(false);
        loading.gameObject.SetActive(true);
        audio.PlayOneShot(select);

        // goA and goB both reset these same four keys to 0 before a track is chosen.
        PlayerPrefs.SetInt("player1", 0);
        PlayerPrefs.SetInt("katagrama", 0);
        PlayerPrefs.SetInt("mapicela", 0);
        PlayerPrefs.SetInt("gamati", 0);

        StartCoroutine(chamarFasesA());
    }

    public IEnumerator chamarFasesA()
    {
        // Nothing is written until two seconds after the click, while the loading object stays
        // visible.
        yield return new WaitForSeconds(2f);
        // Track per car: 1 gives "circuito2", 2 gives "circuito22" and 3 gives "circuito23". Any
        // indice outside 1 to 3 writes nothing and leaves chamar_ads off.
        if (indice == 1)
        {
            PlayerPrefs.SetString("fase", "circuito2");
            chamar_ads.SetActive(true);

        }
        if (indice == 2)
        {
            PlayerPrefs.SetString("fase", "circuito22");
            chamar_ads.SetActive(true);

        }
        if (indice == 3)
        {
            PlayerPrefs.SetString("fase", "circuito23");
            chamar_ads.SetActive(true);

        }
    }

    #endregion
    #region BUTTON B
    public void goB()
    {
        itenschamp.gameObject.SetActive(false);
        loading.gameObject.SetActive(true);
        audio.PlayOneShot(select);

        PlayerPrefs.SetInt("player1", 0);
        PlayerPrefs.SetInt("katagrama", 0);
        PlayerPrefs.SetInt("mapicela", 0);
        PlayerPrefs.SetInt("gamati", 0);
        StartCoroutine(chamarFasesB());

    }

    public IEnumerator chamarFasesB()
    {
        yield return new WaitForSeconds(2f);
        // Route B follows the same pattern with "circuito5", "circuito52" and "circuito53".
        if (indice == 1)
        {

            PlayerPrefs.SetString("fase", "circuito5");

            chamar_ads.SetActive(true);
        }
        if (indice == 2)
        {
            PlayerPrefs.SetString("fase", "circuito52");





            chamar_ads.SetActive(true);
        }
        if (indice == 3)
        {
            PlayerPrefs.SetString("fase", "circuito53");

            chamar_ads.SetActive(true);
        }
    }
    #endregion
    #region NEXT CAR SELECTED
    public void nextcar()
    {

        // Step from car 1 to car 2. The two inner branches test opposite conditions on "carro2",
        // so exactly one runs. If car 2 is not owned, buy is shown; if it is owned, racer and the
        // zero-price tag are shown and price2 is hidden.
        if (indice == 1)
        {
            if (PlayerPrefs.GetString("carro2") != "true")
            {
                btracer.gameObject.SetActive(false);
                btbuy.gameObject.SetActive(true);


                audio.PlayOneShot(select);
                carro1.gameObject.SetActive(false);
                carro2.gameObject.SetActive(true);
                btback.gameObject.SetActive(true);
                dadoscarro1.gameObject.SetActive(false);
                dadoscarro2.gameObject.SetActive(true);
            }



            if (PlayerPrefs.GetString("carro2") == "true")
            {
                btracer.gameObject.SetActive(true);
                btbuy.gameObject.SetActive(false);

                audio.PlayOneShot(select);
                carro1.gameObject.SetActive(false);
                carro2.gameObject.SetActive(true);
                btback.gameObject.SetActive(true);
                dadoscarro1.gameObject.SetActive(false);
                dadoscarro2.gameObject.SetActive(true);
                pricezerado.gameObject.SetActive(true);
                price2.gameObject.SetActive(false);
            }
        }

        // Step from car 2 to car 3, with the same owned and unowned split on "carro3". btnext is
        // hidden because car 3 is the last one.
        if (indice == 2)
        {
            if (PlayerPrefs.GetString("carro3") != "true")
            {

                btracer.gameObject.SetActive(false);
                btbuy.gameObject.SetActive(true);
                audio.PlayOneShot(select);
                carro2.gameObject.SetActive(false);
                carro3.gameObject.SetActive(true);
                btback.gameObject.SetActive(true);
                btnext.gameObject.SetActive(false);
                dadoscarro2.gameObject.SetActive(false);
                dadoscarro3.gameObject.SetActive(true);
                pricezerado.gameObject.SetActive(false);
            }



            if (PlayerPrefs.GetString("carro3") == "true")
            {

                btracer.gameObject.SetActive(true);
                btbuy.gameObject.SetActive(false);
                audio.PlayOneShot(select);
                carro2.gameObject.SetActive(false);
                carro3.gameObject.SetActive(true);
                btback.gameObject.SetActive(true);
                btnext.gameObject.SetActive(false);
                dadoscarro2.gameObject.SetActive(false);
                dadoscarro3.gameObject.SetActive(true);
                pricezerado.gameObject.SetActive(true);
                price3.gameObject.SetActive(false);


            }
        }


        // The increment comes after the branches so they test the car being left. For example, at
        // 1 car 2's setup is applied, then indice becomes 2.
        indice++;




    }
    #endregion
    #region BACK CAR SELECTED
    public void backcar()
    {
        // Back from car 2 to car 1, which is never bought. Racer is shown, while buy, back and the
        // zero-price tag are hidden.
        if (indice == 2)
        {
            audio.PlayOneShot(select);
            carro1.gameObject.SetActive(true);
            carro2.gameObject.SetActive(false);
            btback.gameObject.SetActive(false);
            btbuy.gameObject.SetActive(false);
            btracer.gameObject.SetActive(true);
            dadoscarro1.gameObject.SetActive(true);
            dadoscarro2.gameObject.SetActive(false);
            pricezerado.gameObject.SetActive(false);
        }

        // Back from car 3 to car 2. Buy or racer is chosen by "carro2" as in nextcar, and btnext
        // is shown again.
        if (indice == 3)
        {
            if (PlayerPrefs.GetString("carro2") != "true")
            {
                btracer.gameObject.SetActive(false);
                btbuy.gameObject.SetActive(true);
                audio.PlayOneShot(select);
                carro3.gameObject.SetActive(false);
                carro2.gameObject.SetActive(true);
                btback.gameObject.SetActive(true);
                btnext.gameObject.SetActive(true);
                dadoscarro3.gameObject.SetActive(false);
                dadoscarro2.gameObject.SetActive(true);
                pricezerado.gameObject.SetActive(false);
            }


            if (PlayerPrefs.GetString("carro2") == "true")
            {
                btracer.gameObject.SetActive(true);
                btbuy.gameObject.SetActive(false);

                audio.PlayOneShot(select);
                carro3.gameObject.SetActive(false);
                carro2.gameObject.SetActive(true);
                btback.gameObject.SetActive(true);
                btnext.gameObject.SetActive(true);
                dadoscarro3.gameObject.SetActive(false);
                dadoscarro2.gameObject.SetActive(true);
                pricezerado.gameObject.SetActive(true);
                price2.gameObject.SetActive(false);
            }
        }

        // As in nextcar, the decrement follows the branches so they test the car being left.
        indice--;
    }
    #endregion
    #region BUY CAR SELECTED
    public void buycar()
    {

        // Car 2 costs 30 points and car 3 costs 80; with too few points nothing changes. For
        // example, 100 points spent on car 3 leaves 20 in "pts" and sets "carro3" to "true". At
        // indice 1 no branch runs.
        if (indice == 2)
        {
            if (PlayerPrefs.GetInt("pts") >= 30)
            {
                audio.PlayOneShot(coin);
                PlayerPrefs.SetInt("pts", PlayerPrefs.GetInt("pts") - 30);
                PlayerPrefs.SetString("carro2", "true");
                btracer.gameObject.SetActive(true);
                btbuy.gameObject.SetActive(false);

            }
        }

        if (indice == 3)
        {
            if (PlayerPrefs.GetInt("pts") >= 80)
            {
                audio.PlayOneShot(coin);
                PlayerPrefs.SetInt("pts", PlayerPrefs.GetInt("pts") - 80);
                PlayerPrefs.SetString("carro3", "true");
                btracer.gameObject.SetActive(true);
                btbuy.gameObject.SetActive(false);
            }
        }





    }
    #endregion

    #region RATING
    public void rating()
    {
        // Plays the select sound, then hands a fixed store URI to Application.OpenURL.
        audio.PlayOneShot(select);
        Application.OpenURL("market://details?id=com.norlador.car.racing");

    }
    #endregion

    #region CROSS PROMOTION
    public void crossPromotion()
    {
        audio.PlayOneShot(select);
        Application.OpenURL("market://details?id=com.elrevel.moto.cross.bike.simulator");
    }
    #endregion

    #region RECOMPENSA
    /// <summary>
    /// Swaps the race panel for the watch-video prompt and hides botaoFree. yes and no both close
    /// the prompt and bring race back.
    /// </summary>
    public void recompensa() {
		race.gameObject.SetActive (false);
		watchVideoMenu.gameObject.SetActive (true);
		botaoFree.gameObject.SetActive (false);
	}
	
	public void yes() {
		// Spawns the videoRecompensa prefab at this object's position and rotation before the
		// prompt closes.
		Instantiate(videoRecompensa, transform.position, transform.rotation);

		watchVideoMenu.gameObject.SetActive (false);
		race.gameObject.SetActive (true);
	}
	
	public void no(){
		watchVideoMenu.gameObject.SetActive (false);
		race.gameObject.SetActive (true);
	}
	#endregion



}
