// The start, doing Unity's part: it builds the scenes from the game's scripts, sets their serialized fields
// as a scene file would, and runs frames, feeding in a click and the physics messages.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Nabidka nabidka = new Nabidka();
Engine.Frame();
// Zmen is called directly, as the picker button's click would call it; no index has been saved in
// this run, so PlayerPrefs.GetInt gives 0 here.
nabidka.prepinac.Zmen();
Console.WriteLine("Menu, Zmen: skin " + nabidka.obrazek.sprite.name);
// Loading clears every scene object and waiting coroutine, so the menu stops getting frames; the
// Uroven constructor then loads level1 again and builds its own objects.
nabidka.sceny.ZmenScenu("level1");
Uroven uroven = new Uroven(3, Velikosti.Stredni);
Engine.Frame();
uroven.Vypis(SceneManager.GetActiveScene().name + ", skin " + uroven.koule.GetComponent<SpriteRenderer>().sprite.name);
// With the camera at the origin and 100 pixels a world unit, this screen point maps to the world
// point (-3, -4); the Stouch test expects the ball, also at the origin, to leave at (3, 4), away
// from the click.
Input.mousePosition = new Vector3(-300, -400);
// The press lasts one frame only, because Engine.Frame empties the pressed set at its end.
Input.Press("Fire1");
Engine.Frame();
uroven.Vypis("click");
// Each obstacle gets the normal of the face the ball strikes; stone and goal become triggers
// during the first frame, so their zero normals are never read.
foreach ((GameObject co, Vector2 normala) in new[] { (uroven.stena, new Vector2(0, -1)), (uroven.boost, new Vector2(-1, 0)),
    (uroven.strom, new Vector2(0, 1)), (uroven.kamen, new Vector2()), (uroven.cil, new Vector2()) })
{
    // Ten frames of 0.02 s give 0.2 s of game time between hits while timeScale is 1.
    Uroven.Frames(10);
    uroven.Potkej(co, normala);
    uroven.Vypis(co.name);
}
// Fifteen frames of 0.02 s make the 0.3 s the label names.
Uroven.Frames(15);
uroven.Vypis("0.3 s later");
uroven.sceny.Menu();
Console.WriteLine("menu button: scene " + SceneManager.GetActiveScene().name);

// The menu scene: the skin picker and three blank placeholder skins.
public class Nabidka
{
    public static readonly List<Sprite> Skiny = new List<Sprite> { new Sprite { name = "skin0" }, new Sprite { name = "skin1" }, new Sprite { name = "skin2" } };
    public readonly Image obrazek;
    public readonly prepinac prepinac;
    public readonly sceny sceny;

    public Nabidka()
    {
        SceneManager.LoadScene("Menu");
        GameObject platno = new GameObject("Canvas");
        obrazek = platno.AddComponent<Image>();
        prepinac = platno.AddComponent<prepinac>();
        // Field names must match the script's fields exactly: Engine.Set looks them up by
        // reflection, and an unknown name makes GetField return null, so SetValue throws.
        Engine.Set(prepinac, "tlac", obrazek);
        Engine.Set(prepinac, "sprity", Skiny);
        sceny = platno.AddComponent<sceny>();
    }
}

// A level scene, joined as Unity joins it.
public class Uroven
{
    public readonly GameObject mic, koule, stena, boost, strom, kamen, cil;
    public readonly Rigidbody2D telo;
    public readonly TMP_Text text;
    public readonly Button restart, menu;
    public readonly Image vyhra;
    public readonly sceny sceny;

    public Uroven(int pocetDoProhry, Velikosti velikost)
    {
        SceneManager.LoadScene("level1");
        GameObject kamera = new GameObject("Main Camera");
        kamera.AddComponent<Camera>();
        // The camera must be named "Main Camera", since Camera.main finds it by that name.
        sceny = kamera.AddComponent<sceny>();
        text = new GameObject("text").AddComponent<TMP_Text>();
        restart = new GameObject("restart").AddComponent<Button>();
        menu = new GameObject("menu").AddComponent<Button>();
        vyhra = new GameObject("vyhra").AddComponent<Image>();

        mic = new GameObject("mic");
        telo = mic.AddComponent<Rigidbody2D>();
        pohyb pohyb = mic.AddComponent<pohyb>();
        Engine.Set(pohyb, "pocetDoProhry", pocetDoProhry);
        Engine.Set(pohyb, "text", text);
        Engine.Set(pohyb, "tlac", restart);
        koule = Koule("koule", velikost, mic);
        koule.AddComponent<SpriteRenderer>();
        Engine.Set(koule.AddComponent<skins>(), "sprity", Nabidka.Skiny);

        stena = new GameObject("wall");
        stena.AddComponent<Collider2D>();
        boost = Prekazka("boost", BuffType.Boost);
        strom = Prekazka("tree", BuffType.Strom);
        strom.AddComponent<Animator>();
        strom.AddComponent<strom>();
        kamen = Prekazka("stone", BuffType.Kamen);
        cil = Prekazka("goal", BuffType.Cil);
        cil c = cil.AddComponent<cil>();
        Engine.Set(c, "Mala", Koule("Mala", Velikosti.Mala, null));
        Engine.Set(c, "Velka", Koule("Velka", Velikosti.Velka, null));
        Engine.Set(c, "tlac", menu);
        Engine.Set(c, "Image", vyhra);
    }

    static GameObject Koule(string jmeno, Velikosti velikost, GameObject rodic)
    {
        GameObject koule = new GameObject(jmeno, rodic);
        Engine.Set(koule.AddComponent<Hrac>(), "velikost", velikost);
        koule.AddComponent<Collider2D>();
        return koule;
    }

    static GameObject Prekazka(string jmeno, BuffType druh)
    {
        GameObject prekazka = new GameObject(jmeno);
        prekazka.AddComponent<Collider2D>();
        Engine.Set(prekazka.AddComponent<prekazka_otaznik>(), "buffType", druh);
        return prekazka;
    }

    public static void Frames(int pocet)
    {
        for (int i = 0; i < pocet; i++)
            Engine.Frame();
    }

    // The ball meets co: Unity's physics messages to both sides.
    public void Potkej(GameObject co, Vector2 normala)
    {
        // isTrigger stays false until a script sets it during the first frame, so calling this
        // before any frame sends collision messages even for the stone and the goal.
        if (co.GetComponent<Collider2D>().isTrigger)
        {
            mic.SendMessage("OnTriggerEnter2D", co.GetComponent<Collider2D>());
            co.SendMessage("OnTriggerStay2D", koule.GetComponent<Collider2D>());
            return;
        }
        ContactPoint2D[] kontakt = { new ContactPoint2D { normal = normala } };
        mic.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = co, contacts = kontakt });
        co.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = koule, contacts = kontakt });
    }

    public void Vypis(string krok) => Console.WriteLine($"{krok}: velocity {telo.velocity}, size {koule.transform.localScale.x:F3}, "
        + $"\"{text.text}\", restart {restart.gameObject.activeSelf}, menu {menu.gameObject.activeSelf}, win {vyhra.gameObject.activeSelf}, "
        + $"timeScale {Time.timeScale}, tree {string.Join(",", strom.GetComponent<Animator>().triggers)}");
}
