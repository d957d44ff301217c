using UnityEngine;

// The game object that Purchaser reports to; only what Purchaser uses is here.
public class Game : MonoBehaviour
{
    public bool m_restoringPurchases = false;   // true while purchases are restored - game progress is not saved meanwhile
    public bool m_hasCoinDoubler = false;
    public string m_purchaseFailedMessage;      // shown to the player, in the current language

    public void OnBuyCoinDoublerSucceeded()
    {
        m_hasCoinDoubler = true;
    }

    public void OnBuyCoinDoublerFailed(string message)
    {
        m_purchaseFailedMessage = TextManager.GetText(message);
    }
}
