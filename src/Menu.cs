/*
 * Keyboard menu: the up and down arrows move an index through the children of lista, wrapping at
 * both ends, and flecha is placed on the selected child. Return acts on that child according to
 * its GameObject name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public GameObject flecha;
    public GameObject lista;
    int indice;
    // Use this for initialization
    void Start()
    {
        Dibujar();
    }

    // Update is called once per frame
    void Update()
    {
        bool arriba = Input.GetKeyDown("up");
        bool abajo = Input.GetKeyDown("down");
        if (arriba)
        {
            indice = indice - 1;
        }
        if (abajo)
        {
            indice = indice + 1;
        }
        // With 3 children, pressing down at index 2 gives 3, which wraps to 0; pressing up at 0
        // gives -1, which wraps to 2.
        if (indice > lista.transform.childCount - 1)
        {
            indice = 0;
        }
        else if (indice < 0)
        {
            indice = lista.transform.childCount - 1;
        }
        if (arriba || abajo)
        {
            Dibujar();
        }
        if (Input.GetKeyDown("return"))
        {
            Accion();
        }
    }
      void Dibujar()
    {
        Transform lugar = lista.transform.GetChild(indice);
        flecha.transform.position = lugar.position;
    }
    void Accion()
    {
        Transform lugar = lista.transform.GetChild(indice);
        // Only exact child names match, so a child with any other name does nothing.
        if (lugar.gameObject.name == "Jugar")
        {
            SceneManager.LoadScene("Escena1");
        }
        if (lugar.gameObject.name == "Exit")
        {
            Debug.Log("Saliendo del juego");
            Salir();
        }
        if (lugar.gameObject.name == "Creditos")
        {
            SceneManager.LoadScene("Creditos");
        }
    }

    static void Salir()
    {
        Application.Quit();
    }
}
