// The host: plays Unity's part. It loads _menu, then reads commands from standard input, one a line:
//   wait S | key NAME | call OBJECT METHOD [ARG] | enter OBJECT | exit OBJECT | show [PATH]
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public static class Host
{
    static void Main()
    {
        // The scene builders go into the table before the first Load names one of them.
        Sceny.registruj();
        Engine.Load("_menu");
        string riadok;
        // Stops at the end of input or once Application.Quit has set Engine.koniec, whichever
        // comes first.
        while (!Engine.koniec && (riadok = Console.ReadLine()) != null)
        {
            // Blank lines and lines starting with "#" are skipped without being echoed.
            if (riadok.Trim() == "" || riadok.StartsWith("#")) continue;
            Console.WriteLine("> " + riadok);
            prikaz(riadok);
        }
        // As Unity does when the player closes, what PlayerPrefs holds is written.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Runs one command line. Words are split on spaces, so no argument can contain one.
    /// </summary>
    public static void prikaz(string riadok)
    {
        string[] c = riadok.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject go = c.Length > 1 ? najdi(c[1]) : null;
        // Only wait and key take a second word that is not an object path. For every other
        // command, an unknown path prints a message and nothing runs.
        if (c.Length > 1 && go == null && c[0] != "wait" && c[0] != "key")
        {
            Console.WriteLine("no object " + c[1]);
            return;
        }
        switch (c[0])
        {
            case "wait": Engine.Run(float.Parse(c[1], CultureInfo.InvariantCulture)); break;
            // The name must match a KeyCode member exactly. The stub defines only Space, Escape,
            // P, F1 and R, and any other name throws, which nothing here catches.
            case "key": Engine.Press(Enum.Parse<KeyCode>(c[1])); Engine.Frame(); break;
            case "call": zavolaj(go, c[2], c.Length > 3 ? c[3] : null); break;
            case "enter": go.SendMessage("OnTriggerEnter", torso()); break;
            case "exit": go.SendMessage("OnTriggerExit", torso()); break;
            // With no path, this prints the scene-wide state instead of one object.
            case "show": Console.WriteLine(go == null ? stav() : ukaz(go)); break;
            default: Console.WriteLine("commands: wait S, key NAME, call OBJECT METHOD [ARG], enter OBJECT, exit OBJECT, show [PATH]"); break;
        }
    }

    // An active object by name or path, else an inactive one under an active first part of the path.
    public static GameObject najdi(string cesta)
    {
        GameObject go = GameObject.Find(cesta);
        int lomka = cesta.IndexOf('/');
        if (go != null || lomka < 0) return go;
        // Example: "Canvas/log_txt" fails in Find because log_txt starts inactive. Canvas is
        // found, and log_txt is then taken from under it.
        GameObject koren = GameObject.Find(cesta.Substring(0, lomka));
        Transform t = koren == null ? null : koren.transform.Find(cesta.Substring(lomka + 1));
        return t == null ? null : t.gameObject;
    }

    /// <summary>
    /// Only level scenes hold this path. Elsewhere Find gives null and the GetComponent call
    /// throws.
    /// </summary>
    static Collider torso()
    {
        return GameObject.Find("panko/ragdoll_panko/torso").GetComponent<Collider>();
    }

    // As a button's OnClick would: a public method of a script on the object.
    static void zavolaj(GameObject go, string metoda, string arg)
    {
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
        {
            // The first script with a public method of that name gets the call, and the scripts
            // after it are not tried.
            MethodInfo m = mb.GetType().GetMethod(metoda, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            if (m == null) continue;
            // GameObject parameters get the object the argument names. Every other parameter gets
            // the argument string itself, or null when none was given.
            object[] args = m.GetParameters().Select(p => p.ParameterType == typeof(GameObject) ? (object)najdi(arg) : arg).ToArray();
            // Exceptions thrown inside the method are printed and the host goes on.
            try { m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
            return;
        }
        Console.WriteLine("no method " + metoda + " on " + go.name);
    }

    static string stav()
    {
        float music, sound_fx;
        Sceny.mixer.GetFloat("music_volume", out music);
        Sceny.mixer.GetFloat("sound_fx_volume", out sound_fx);
        return string.Format(CultureInfo.InvariantCulture, "scene {0}, time {1:F2} s, timeScale {2}, listener volume {3}, mixer music {4} sound_fx {5}",
            SceneManager.GetActiveScene().name, Time.timeSinceLevelLoad, Time.timeScale, AudioListener.volume, music, sound_fx);
    }

    public static string ukaz(GameObject go)
    {
        Transform t = go.transform;
        // GetComponent<RectTransform> is never null here, because the stub's GameObject
        // constructor adds one to every object.
        string s = string.Format(CultureInfo.InvariantCulture, "{0}: {1}, position {2}, rotation {3}, scale {4}, alpha {5:F2}",
            go.name, go.activeInHierarchy ? "active" : "inactive", t.position, t.rotation.eulerAngles, t.localScale, go.GetComponent<RectTransform>().alpha);
        // Newlines are escaped so each object stays on one output line.
        if (go.GetComponent<TextMeshProUGUI>() != null) s += ", text \"" + go.GetComponent<TextMeshProUGUI>().text.Replace("\n", "\\n") + "\"";
        if (go.GetComponent<Text>() != null) s += ", text \"" + go.GetComponent<Text>().text + "\"";
        Image img = go.GetComponent<Image>();
        if (img != null) s += string.Format(CultureInfo.InvariantCulture, ", fill {0:F2}, sprite {1}", img.fillAmount, img.sprite == null ? "none" : img.sprite.name);
        if (go.GetComponent<AudioSource>() != null) s += ", playing " + go.GetComponent<AudioSource>().voices;
        if (go.GetComponent<ParticleSystem>() != null) s += ", particles " + (go.GetComponent<ParticleSystem>().isPlaying ? "on" : "off");
        if (go.GetComponent<Button>() != null) s += ", interactable " + go.GetComponent<Button>().interactable;
        Rigidbody rb = go.GetComponent<Rigidbody>();
        if (rb != null) s += ", velocity " + rb.velocity + ", angular velocity " + rb.angularVelocity + (rb.isKinematic ? ", kinematic" : "");
        // "(off)" marks a child whose own flag is off, even when its parent is active.
        if (t.childCount > 0) s += "; children: " + string.Join(", ", Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name + (t.GetChild(i).gameObject.activeSelf ? "" : " (off)")));
        return s;
    }
}
