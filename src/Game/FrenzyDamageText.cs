/*
 * Every frame, rewrites the label with the player's full tap damage in short number format.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class FrenzyDamageText : MonoBehaviour
    {
        public Text damageText;
        
        void Update()
        {
            double damage = LocalPlayer.data.attacks.GetFullTapDamage();
            
            this.damageText.text = Big.FormatShort(damage);
        }
    }
}
