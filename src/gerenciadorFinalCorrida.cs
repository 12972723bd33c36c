/*
 * Shows the final standings after a race and lets the player move on. Start reads the PlayerPrefs
 * string "pos11" as the player's finishing place, "1" to "4". It activates one object per row,
 * placing player1 in that row and filling the other rows with katagrama, mapicela and gamati in
 * that fixed order. Each racer has one object per row (primeira to quarta fila), so four of the
 * sixteen become active, and a value outside "1" to "4" activates none. Update waits for a left
 * click, casts a ray from the main camera through the mouse and, on hitting an object tagged
 * "next", moves this object to x = 110.
 */
using UnityEngine;

public class gerenciadorFinalCorrida : MonoBehaviour {
    public GameObject player1_primeira_fila;
    public GameObject gamati_primeira_fila;
    public GameObject katagrama_primeira_fila;
    public GameObject mapicela_primeira_fila;

    public GameObject player1_segunda_fila;
    public GameObject gamati_segunda_fila;
    public GameObject katagrama_segunda_fila;
    public GameObject mapicela_segunda_fila;

    public GameObject player1_terceira_fila;
    public GameObject gamati_terceira_fila;
    public GameObject katagrama_terceira_fila;
    public GameObject mapicela_terceira_fila;

    public GameObject player1_quarta_fila;
    public GameObject gamati_quarta_fila;
    public GameObject katagrama_quarta_fila;
    public GameObject mapicela_quarta_fila;

	void Start () {

        #region 1°
        // For example, "3" puts katagrama first, mapicela second, player1 third and gamati fourth.
        // The other three racers keep the same order whatever place the player takes.
        if (PlayerPrefs.GetString("pos11") == "1")
        {
            player1_primeira_fila.gameObject.SetActive(true);
            katagrama_segunda_fila.gameObject.SetActive(true);
            mapicela_terceira_fila.gameObject.SetActive(true);
            gamati_quarta_fila.gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetString("pos11") == "2")
        {
            katagrama_primeira_fila.gameObject.SetActive(true);
            player1_segunda_fila.gameObject.SetActive(true);
            mapicela_terceira_fila.gameObject.SetActive(true);
            gamati_quarta_fila.gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetString("pos11") == "3")
        {
            katagrama_primeira_fila.gameObject.SetActive(true);
            mapicela_segunda_fila.gameObject.SetActive(true);
            player1_terceira_fila.gameObject.SetActive(true);
            gamati_quarta_fila.gameObject.SetActive(true);
        }
       


        if (PlayerPrefs.GetString("pos11") == "4")
        {
            katagrama_primeira_fila.gameObject.SetActive(true);
            mapicela_segunda_fila.gameObject.SetActive(true);
            gamati_terceira_fila.gameObject.SetActive(true);
            player1_quarta_fila.gameObject.SetActive(true);
        }
        #endregion
	}
	

	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit Hit;
            Ray MouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Physics.Raycast uses the default range and layers here, so a click that hits no
            // collider does nothing.
            if (Physics.Raycast(MouseRay, out Hit))
            {
                #region NEXT PISTA
                if (Hit.transform.tag == "next")
                {

                    // position is a struct value, so it is edited in a local and written back.
                    // Only x changes, and repeated clicks leave the object at 110.
                    Vector3 posicaofinalcorrida = transform.position;
                    posicaofinalcorrida.x = 110;
                    transform.position = posicaofinalcorrida;
                }
                #endregion
            }
        }
	}
}
