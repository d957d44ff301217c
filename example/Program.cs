using System;
using UnityEngine;

// The start: Unity is not here, so this program does the engine's part and no more. It creates the
// objects, adds the game's components, sets the clock, sends Start and Update, and prints what the
// scripts compute. Arguments: [language] [productId].
public static class Program
{
    public static void Main(string[] args)
    {
        string language = args.Length > 0 ? args[0] : "fr";
        string productId = args.Length > 1 ? args[1] : Purchaser.kProductIDNonConsumable;

        // UI motion components, each on its own object
        GameObject spinner = new GameObject("Spinner");
        spinner.AddComponent(typeof(UISpinner));
        GameObject wobble = new GameObject("Wobble");
        wobble.AddComponent(typeof(UIWobble));
        GameObject walker = new GameObject("Walker");
        walker.AddComponent(typeof(UIWalker));
        GameObject panel = new GameObject("Panel");
        UITransition transition = (UITransition) panel.AddComponent(typeof(UITransition));
        transition.transitionOffset = new Vector3(100.0f, 0.0f, 0.0f);     // the scene's value
        panel.SendMessage("OnEnable");     // the panel is shown

        GameObject[] objects = { spinner, wobble, walker, panel };
        foreach (GameObject go in objects)
            go.SendMessage("Start");
        for (int frame = 0; frame < 8; frame++)
        {
            Time.deltaTime = 0.1f;
            Time.time += Time.deltaTime;
            foreach (GameObject go in objects)
                go.SendMessage("Update");
            Console.WriteLine(string.Format("time {0:0.0}: spinner {1:0.0} deg, wobble {2:0.00} deg, walker x {3:0.00}, transition x {4:0.00}",
                Time.time, AngleAboutZ(spinner.transform.localRotation), AngleAboutZ(wobble.transform.localRotation),
                walker.transform.localPosition.x, panel.transform.localPosition.x));
        }

        // Translations
        Console.WriteLine("LoadLanguage(" + language + "): " + TextManager.LoadLanguage(language));
        foreach (string message in Purchaser.m_failureMessages)
            Console.WriteLine(message + " -> " + TextManager.GetText(message));

        // The coin doubler purchase, on the game's object
        GameObject gameObject = new GameObject("Game");
        Game game = (Game) gameObject.AddComponent(typeof(Game));
        Purchaser purchaser = (Purchaser) gameObject.AddComponent(typeof(Purchaser));
        purchaser.m_game = game;
        gameObject.SendMessage("Start");
        Console.WriteLine("IsProductIDAvailableForPurchase: " + purchaser.IsProductIDAvailableForPurchase(productId));
        purchaser.BuyProductID(productId);
        Console.WriteLine("message: " + game.m_purchaseFailedMessage + "; owns coin doubler: " + game.m_hasCoinDoubler);
        Console.WriteLine("HasReceiptForProductId: " + purchaser.HasReceiptForProductId(productId));
        purchaser.RestorePurchases();
    }

    // Angle in degrees of a rotation about z alone.
    static double AngleAboutZ(Quaternion q)
    {
        return 2.0 * Math.Atan2(q.z, q.w) * 180.0 / Math.PI;
    }
}
