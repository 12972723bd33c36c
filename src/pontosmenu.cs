/*
 * Shows the saved points in "pts" as three digits, each drawn by turning on one of ten
 * GameObjects: c0–c9 for hundreds, d0–d9 for tens and u0–u9 for units. Each frame, Update first
 * calls zerar to turn all thirty off. It then picks the hundreds object by range, subtracts that
 * hundred and passes the rest to dezenas, which does the same for tens and hands the remainder to
 * unidades. Because zerar runs first, scores from 0 to 999 end with exactly one object lit in each
 * column.
 */
using UnityEngine;

public class pontosmenu : MonoBehaviour {
    public GameObject c0;
    public GameObject c1;
    public GameObject c2;
    public GameObject c3;
    public GameObject c4;
    public GameObject c5;
    public GameObject c6;
    public GameObject c7;
    public GameObject c8;
    public GameObject c9;

    public GameObject d0;
    public GameObject d1;
    public GameObject d2;
    public GameObject d3;
    public GameObject d4;
    public GameObject d5;
    public GameObject d6;
    public GameObject d7;
    public GameObject d8;
    public GameObject d9;
    
    
    public GameObject u0;
    public GameObject u1;
    public GameObject u2;
    public GameObject u3;
    public GameObject u4;
    public GameObject u5;
    public GameObject u6;
    public GameObject u7;
    public GameObject u8;
    public GameObject u9;


    public int record;
    /// <summary>
    /// Holds the score read each frame. For scores of 300 and above, Update overwrites it with the
    /// remainder below 100.
    /// </summary>
    public int resultado;
    /// <summary>
    /// Units digit that dezenas passes on to unidades.
    /// </summary>
    public int unidade;
   

    public bool calculou;
    /// <summary>
    /// Remainder below 100 for scores from 100 to 299.
    /// </summary>
    public int provisorio;

    
	void Start () {
	
	}
   
	void Update () {

        // Clearing first matters because each branch turns off only one neighbouring object.
        // Without zerar, a digit from an earlier score would stay lit, such as c3 after the score
        // drops from 350 to 150.
        zerar();
        resultado = PlayerPrefs.GetInt("pts");
        // Each range maps to one hundreds object; for example, 237 lights c2 and passes 37 on.
        // Scores below 0 or above 999 match no range, so all three columns stay blank after zerar.
        if (resultado >= 0 && resultado <= 99)
        {
            c1.gameObject.SetActive(false);
            c0.gameObject.SetActive(true);
            dezenas(resultado);
        }
        if (resultado >= 100 && resultado <= 199)
        {
            c2.gameObject.SetActive(false);
            c1.gameObject.SetActive(true);
            provisorio = resultado - 100;
            dezenas(provisorio);
        }
        if (resultado >= 200 && resultado <= 299)
        {
            c3.gameObject.SetActive(false);
            c2.gameObject.SetActive(true);
            provisorio = resultado - 200;
            dezenas(provisorio);
        }
        if (resultado >= 300 && resultado <= 399)
        {
            c4.gameObject.SetActive(false);
            c3.gameObject.SetActive(true);
            // From 300 upward the remainder is stored back into resultado, for example 350 becomes
            // 50. Every later range starts at a higher hundred, so none of them match the reduced
            // value.
            resultado = resultado - 300;
            dezenas(resultado);
        }
        if (resultado >= 400 && resultado <= 499)
        {
            c5.gameObject.SetActive(false);
            c4.gameObject.SetActive(true);
            resultado = resultado - 400;
            dezenas(resultado);
        }
        if (resultado >= 500 && resultado <= 599)
        {
            c6.gameObject.SetActive(false);
            c5.gameObject.SetActive(true);
            resultado = resultado - 500;
            dezenas(resultado);
        }
        if (resultado >= 600 && resultado <= 699)
        {
            c7.gameObject.SetActive(false);
            c6.gameObject.SetActive(true);
            resultado = resultado - 600;
            dezenas(resultado);
        }
        if (resultado >= 700 && resultado <= 799)
        {
            c8.gameObject.SetActive(false);
            c7.gameObject.SetActive(true);
            resultado = resultado - 700;
            dezenas(resultado);
        }
        if (resultado >= 800 && resultado <= 899)
        {
            c9.gameObject.SetActive(false);
            c8.gameObject.SetActive(true);
            resultado = resultado - 800;
            dezenas(resultado);
        }
        if (resultado >= 900 && resultado <= 999)
        {
            c0.gameObject.SetActive(false);
            c9.gameObject.SetActive(true);
            resultado = resultado - 900;
            dezenas(resultado);
        }
      
    }

    /// <summary>
    /// Takes a value from 0 to 99, lights d0–d9 by tens range and forwards the units. For example,
    /// 37 lights d3 and calls unidades(7); a value outside 0–99 lights nothing.
    /// </summary>
    public void dezenas(int dezena)
    {

        if (dezena >= 0 && dezena <= 9)
        {
            d1.gameObject.SetActive(false);
            d0.gameObject.SetActive(true);
            unidade = dezena;
            unidades(unidade);
        }
        if (dezena >= 10 && dezena <= 19)
        {
            d2.gameObject.SetActive(false);
            d1.gameObject.SetActive(true);
            unidade = dezena - 10;
            unidades(unidade);
        }
        if (dezena >= 20 && dezena <= 29)
        {
            d3.gameObject.SetActive(false);
            d2.gameObject.SetActive(true);
            unidade = dezena - 20;
            unidades(unidade);
        }
        if (dezena >= 30 && dezena <= 39)
        {
            d4.gameObject.SetActive(false);
            d3.gameObject.SetActive(true);
            unidade = dezena - 30;
            unidades(unidade);
        }
        if (dezena >= 40 && dezena <= 49)
        {
            d5.gameObject.SetActive(false);
            d4.gameObject.SetActive(true);
            unidade = dezena - 40;
            unidades(unidade);
        }
        if (dezena >= 50 && dezena <= 59)
        {
            d6.gameObject.SetActive(false);
            d5.gameObject.SetActive(true);
            unidade = dezena - 50;
            unidades(unidade);
        }
        if (dezena >= 60 && dezena <= 69)
        {
            d7.gameObject.SetActive(false);
            d6.gameObject.SetActive(true);
            unidade = dezena - 60;
            unidades(unidade);
        }
        if (dezena >= 70 && dezena <= 79)
        {
            d8.gameObject.SetActive(false);
            d7.gameObject.SetActive(true);
            unidade = dezena - 70;
            unidades(unidade);
        }
        if (dezena >= 80 && dezena <= 89)
        {
            d9.gameObject.SetActive(false);
            d8.gameObject.SetActive(true);
            unidade = dezena - 80;
            unidades(unidade);
        }
        if (dezena >= 90 && dezena <= 99)
        {
            d0.gameObject.SetActive(false);
            d9.gameObject.SetActive(true);
            unidade = dezena - 90;
            unidades(unidade);
        }

    }

    /// <summary>
    /// Lights u0–u9 for a value from 0 to 9; any other value lights nothing.
    /// </summary>
    public void unidades(int unidad)
    {
        if (unidad == 0)
        {
            u1.gameObject.SetActive(false);
            u0.gameObject.SetActive(true);
        }
        if (unidad == 1)
        {
            u2.gameObject.SetActive(false);
            u1.gameObject.SetActive(true);
        }
        if (unidad == 2)
        {
            u3.gameObject.SetActive(false);
            u2.gameObject.SetActive(true);
        }
        if (unidad == 3)
        {
            u4.gameObject.SetActive(false);
            u3.gameObject.SetActive(true);
        }
        if (unidad == 4)
        {
            u5.gameObject.SetActive(false);
            u4.gameObject.SetActive(true);
        }
        if (unidad == 5)
        {
            u6.gameObject.SetActive(false);
            u5.gameObject.SetActive(true);
        }
        if (unidad == 6)
        {
            u7.gameObject.SetActive(false);
            u6.gameObject.SetActive(true);
        }
        if (unidad == 7)
        {
            u8.gameObject.SetActive(false);
            u7.gameObject.SetActive(true);
        }
        if (unidad == 8)
        {
            u9.gameObject.SetActive(false);
            u8.gameObject.SetActive(true);
        }
        if (unidad == 9)
        {
            u0.gameObject.SetActive(false);
            u9.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Turns off all thirty digit objects. Update calls it before choosing digits, so each frame
    /// shows only the current score.
    /// </summary>
    public void zerar()
    {
        u0.gameObject.SetActive(false);
        u1.gameObject.SetActive(false);
        u2.gameObject.SetActive(false);
        u3.gameObject.SetActive(false);
        u4.gameObject.SetActive(false);
        u5.gameObject.SetActive(false);
        u6.gameObject.SetActive(false);
        u7.gameObject.SetActive(false);
        u8.gameObject.SetActive(false);
        u9.gameObject.SetActive(false);
        d0.gameObject.SetActive(false);
        d1.gameObject.SetActive(false);
        d2.gameObject.SetActive(false);
        d3.gameObject.SetActive(false);
        d4.gameObject.SetActive(false);
        d5.gameObject.SetActive(false);
        d6.gameObject.SetActive(false);
        d7.gameObject.SetActive(false);
        d8.gameObject.SetActive(false);
        d9.gameObject.SetActive(false);
        c0.gameObject.SetActive(false);
        c1.gameObject.SetActive(false);
        c2.gameObject.SetActive(false);
        c3.gameObject.SetActive(false);
        c4.gameObject.SetActive(false);
        c5.gameObject.SetActive(false);
        c6.gameObject.SetActive(false);
        c7.gameObject.SetActive(false);
        c8.gameObject.SetActive(false);
        c9.gameObject.SetActive(false);
    }
}
