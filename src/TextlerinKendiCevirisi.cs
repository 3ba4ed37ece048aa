/*
 * Sets the Text to the Language entry for the key in AltyaziMesajiString, once at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextlerinKendiCevirisi : MonoBehaviour { 
    public string AltyaziMesajiString;
    public Text AltyaziMesajı;
    
    // Use this for initialization
    void Start() {
        AltyaziMesajı.text = Language.Get(AltyaziMesajiString);
    }
}
