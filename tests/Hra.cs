// The game's rules, on scenes built as the example builds them.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class Hra
{
    /// <summary>
    /// Builds a level and runs the first frame so Start has run, then clicks at screen point (-300,
    /// y), which maps to world (-3, y / 100), and runs the frame that reads the click.
    /// </summary>
    static Uroven Vystrel(Velikosti velikost = Velikosti.Mala, int pocetDoProhry = 3, float y = -400)
    {
        Uroven u = new Uroven(pocetDoProhry, velikost);
        Engine.Frame();
        Input.mousePosition = new Vector3(-300, y);
        Input.Press("Fire1");
        Engine.Frame();
        return u;
    }

    static string Rychlost(Uroven u) => u.telo.velocity.ToString();

    [Fact]
    public void Stouch()
    {
        Uroven u = Vystrel();
        Assert.Equal("(3.00, 4.00)", Rychlost(u));
        Input.Press("Fire1");
        // A second click made while the ball moves is expected to change nothing; 140 more frames
        // are about 2.8 s of game time, and the push is still running.
        Uroven.Frames(140);
        Assert.Equal(("(3.00, 4.00)", "zbívající šťouchy: 3"), (Rychlost(u), u.text.text));
        // By about 3.2 s the push has ended: the ball is stopped and one push is used up.
        Uroven.Frames(20);
        Assert.Equal(("(0.00, 0.00)", "zbívající šťouchy: 2"), (Rychlost(u), u.text.text));
    }

    [Theory]
    [InlineData(Velikosti.Mala, 0.15f, -400)]
    [InlineData(Velikosti.Stredni, 0.3f, -400)]
    [InlineData(Velikosti.Velka, 0.4f, -400)]
    [InlineData(Velikosti.Mala, 0.15f, 400)]
    public void VelikostARust(Velikosti velikost, float zacatek, float y)
    {
        Transform koule = Vystrel(velikost, 3, y).koule.transform;
        Assert.Equal(zacatek, koule.localScale.x, 0.002f);
        // 49 frames are 0.98 s, over which the ball is expected to grow by 0.06 at every size and
        // for either click direction.
        Uroven.Frames(49);
        Assert.Equal(zacatek + 0.06f, koule.localScale.x, 0.002f);
    }

    [Fact]
    public void PauzaZastaviRustIKonecStouchu()
    {
        Uroven u = Vystrel();
        float velikost = u.koule.transform.localScale.x;
        // With timeScale 0, each frame's deltaTime and the engine clock stay at zero, so neither
        // the growth nor the timed end of the push can advance.
        Time.timeScale = 0;
        Uroven.Frames(200);
        Assert.Equal((velikost, "(3.00, 4.00)"), (u.koule.transform.localScale.x, Rychlost(u)));
    }

    [Fact]
    public void OdrazOdStenyAPrekazek()
    {
        Uroven u = Vystrel();
        // Reflect((3, 4), (0, -1)): the dot term is 2 × -4 = -8, so y becomes 4 - 8 = -4, giving
        // (3, -4).
        u.Potkej(u.stena, new Vector2(0, -1));
        Assert.Equal("(3.00, -4.00)", Rychlost(u));
        u.Potkej(u.strom, new Vector2(-1, 0));
        // Reflecting (3, -4) off (-1, 0) gives (-3, -4); the expected value is that times 0.375,
        // half the tree's Boost of 0.75 checked in DruhyPrekazek.
        Assert.Equal("(-1.12, -1.50)", Rychlost(u));
        float velikost = u.koule.transform.localScale.x;
        u.Potkej(u.boost, new Vector2(0, 1));
        // Off (0, 1), (-1.125, -1.5) reflects to (-1.125, 1.5); times 1.5, half the boost's 3,
        // that is (-1.69, 2.25), and the ball is expected to halve in size.
        Assert.Equal(("(-1.69, 2.25)", velikost / 2), (Rychlost(u), u.koule.transform.localScale.x));
    }

    [Fact]
    public void PrujezdKamenemACilem()
    {
        Uroven u = Vystrel();
        u.Potkej(u.kamen, new Vector2(0, 0));
        // The stone lets the ball through and scales (3, 4) by its Boost of 0.2; the goal, with
        // Boost 0, is expected to leave the speed as it is.
        Assert.Equal("(0.60, 0.80)", Rychlost(u));
        u.Potkej(u.cil, new Vector2(0, 0));
        Assert.Equal("(0.60, 0.80)", Rychlost(u));
    }

    [Fact]
    public void DruhyPrekazek()
    {
        Uroven u = new Uroven(3, Velikosti.Mala);
        Engine.Frame();
        (float, bool) Druh(GameObject o) => (o.GetComponent<prekazka_otaznik>().Boost, o.GetComponent<Collider2D>().isTrigger);
        Assert.Equal(new[] { (3f, false), (0.75f, false), (0.2f, true), (0f, true) }, new[] { u.boost, u.strom, u.kamen, u.cil }.Select(Druh));
    }

    [Theory]
    [InlineData(Velikosti.Mala, false)]
    [InlineData(Velikosti.Stredni, true)]
    [InlineData(Velikosti.Velka, false)]
    public void CilJenVeSpravneVelikosti(Velikosti velikost, bool vyhra)
    {
        Uroven u = new Uroven(3, velikost);
        // dva starts hidden and tri shown, so a win shows up as the goal swapping them.
        GameObject dva = new GameObject("dva"), tri = new GameObject("tri");
        dva.SetActive(false);
        Engine.Set(u.cil.GetComponent<cil>(), "tlacDva", dva.AddComponent<Button>());
        Engine.Set(u.cil.GetComponent<cil>(), "tlacTri", tri.AddComponent<Button>());
        u.telo.velocity = new Vector2(1, 1);
        Time.timeScale = 0;
        Engine.Frame();
        // Time.timeScale is a static shared across tests; the level's first frame is expected to
        // reset it to 1 and hide the menu button and the win image.
        Assert.Equal((false, false, 1f), (u.menu.gameObject.activeSelf, u.vyhra.gameObject.activeSelf, Time.timeScale));
        u.Potkej(u.cil, new Vector2(0, 0));
        // Five frames (0.1 s) after reaching the goal the ball still moves; ten more frames are
        // expected to stop it and freeze time, but only for the medium ball.
        Uroven.Frames(5);
        Assert.Equal(1f, u.telo.velocity.x);
        Uroven.Frames(10);
        Assert.Equal((vyhra ? 0 : 1, vyhra ? 0 : 1f), (u.telo.velocity.x, Time.timeScale));
        Assert.Equal((vyhra, vyhra, vyhra, !vyhra), (u.menu.gameObject.activeSelf, u.vyhra.gameObject.activeSelf, dva.activeSelf, tri.activeSelf));
    }

    [Fact]
    public void ProhraPoPoslednimStouchu()
    {
        Uroven u = Vystrel(Velikosti.Mala, 1);
        Assert.False(u.restart.gameObject.activeSelf);
        Uroven.Frames(160);
        Assert.Equal((true, 0f), (u.restart.gameObject.activeSelf, Time.timeScale));
    }

    [Fact]
    public void HardCoreBlokujeStouch()
    {
        Uroven u = new Uroven(3, Velikosti.Mala);
        new GameObject("hard").AddComponent<HardCore>().m = true;
        Engine.Frame();
        Input.Press("Fire1");
        Engine.Frame();
        Assert.Equal("(0.00, 0.00)", Rychlost(u));
    }

    [Fact]
    public void Sceny()
    {
        Uroven u = new Uroven(3, Velikosti.Mala);
        string Aktivni() => SceneManager.GetActiveScene().name;
        Engine.Frame();
        // The R key is expected to reload the scene, which clears all objects, so the level's ball
        // can no longer be found.
        Input.Press("R");
        Engine.Frame();
        Assert.Equal(("level1", null), (Aktivni(), GameObject.Find("mic")));
        u.sceny.ZmenScenu("level2");
        u.sceny.Restart();
        Assert.Equal("level2", Aktivni());
        u.sceny.Tutorial();
        Assert.Equal("tutorial1", Aktivni());
        u.sceny.Menu();
        Assert.Equal("Menu", Aktivni());
        PlayerPrefs.SetInt("poradi", 2);
        u.sceny.Vypni();
        Assert.Equal((0, true), (PlayerPrefs.GetInt("poradi"), Application.quit));
    }

    [Fact]
    public void PrepinacSkinu()
    {
        PlayerPrefs.SetInt("poradi", 2);
        Nabidka n = new Nabidka();
        Engine.Frame();
        Assert.Equal("skin2", n.obrazek.sprite.name);
        n.prepinac.Zmen();
        Assert.Equal(("skin0", 0), (n.obrazek.sprite.name, PlayerPrefs.GetInt("poradi")));
        n.prepinac.Zpet();
        Assert.Equal(("skin2", 2), (n.obrazek.sprite.name, PlayerPrefs.GetInt("poradi")));
    }

    [Fact]
    public void SkinNaMici()
    {
        PlayerPrefs.SetInt("poradi", 1);
        Uroven u = new Uroven(3, Velikosti.Mala);
        Engine.Frame();
        Assert.Equal("skin1", u.koule.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void StromSeHybe()
    {
        Uroven u = Vystrel();
        u.Potkej(u.strom, new Vector2(0, 1));
        Assert.Equal(new[] { "hejbni" }, u.strom.GetComponent<Animator>().triggers);
        u.Potkej(u.strom, new Vector2(0, 1));
        Assert.Equal(new[] { "hejbni", "hit", "hejbni" }, u.strom.GetComponent<Animator>().triggers);
    }

    [Fact]
    public void NahodneCislo()
    {
        // 100 draws from DejMi(2, 4) are expected to give exactly 2 and 3, which shows the upper
        // bound is exclusive.
        Assert.Equal(new[] { 2, 3 }, Enumerable.Range(0, 100).Select(_ => new Randomizer().DejMi(2, 4)).Distinct().OrderBy(c => c));
    }
}
