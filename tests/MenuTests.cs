/*
 * Tests of the menu scene. Each test boots the game through Host, types the same commands a
 * player's buttons would send, and then checks three things: which objects are active, what the
 * stub sound and store calls printed, and what PlayerPrefs holds. SceneTest empties the saved data
 * and the scene before each test, so only the PlayerPrefs a test sets itself are present at Boot.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Takes the first active menu1 in the scene, which is the one Host.Build added to the object
    /// named menu1.
    /// </summary>
    static menu1 Menu { get { return Script<menu1>(); } }

    [Fact]
    public void Boot_loads_the_menu()
    {
        Host.Boot();

        Assert.Equal("menu1", Application.loadedLevelName);
        Assert.NotNull(Menu);
    }

    [Fact]
    public void Menu_text_shows_the_saved_points()
    {
        PlayerPrefs.SetInt("pts", 120);
        Host.Boot();

        // The saved 120 points come back padded to five digits.
        Assert.Equal("Pts: 00120", Menu.pontuacao.text);
    }

    [Fact]
    public void Play_button_shows_the_first_car()
    {
        Host.Boot();
        Host.Command("playgame");

        Assert.Contains("PlayOneShot select", output.ToString());
        Showing("dadoscarro1 race", "playgameb ratingB");
    }

    [Fact]
    public void Carousel_shows_cars_not_owned_with_the_buy_button()
    {
        Host.Boot();
        Host.Command("nextcar");
        // Cars 2 and 3 start unowned, so they show btbuy instead of btracer. btback is hidden at
        // car 1 and btnext at car 3, and after two steps forward and two back the index is 1
        // again.
        Showing("carro2 dadoscarro2 btbuy btback btnext", "carro1 dadoscarro1 btracer");
        Host.Command("nextcar");
        Showing("carro3 dadoscarro3 btbuy btback", "carro2 dadoscarro2 btracer btnext");
        Host.Command("backcar");
        Showing("carro2 dadoscarro2 btbuy btback btnext", "carro3 dadoscarro3 btracer");
        Host.Command("backcar");
        Showing("carro1 dadoscarro1 btracer btnext", "carro2 dadoscarro2 btbuy btback");
        Assert.Equal(1, Menu.indice);
    }

    [Fact]
    public void Carousel_shows_owned_cars_with_the_race_button_and_no_price()
    {
        PlayerPrefs.SetString("carro2", "true");
        PlayerPrefs.SetString("carro3", "true");
        Host.Boot();
        // Both price objects are forced on so the test can see that an owned car hides its price
        // and shows pricezerado instead.
        Menu.price2.SetActive(true);
        Menu.price3.SetActive(true);

        Host.Command("nextcar");
        Showing("carro2 btracer pricezerado", "btbuy price2");
        Host.Command("nextcar");
        Showing("carro3 btracer pricezerado", "btbuy price3 btnext");
        // This is turned on again so that stepping back from car 3 has to hide it a second time.
        Menu.price2.SetActive(true);
        Host.Command("backcar");
        Showing("carro2 btracer pricezerado btnext", "btbuy price2");
        Host.Command("backcar");
        Showing("carro1 btracer", "pricezerado btback");
    }

    [Fact]
    public void Buy_car_takes_its_price_and_saves_it_as_owned()
    {
        // 30 points is exactly what the test expects car 2 to cost: the purchase plays the coin
        // sound, leaves 0 points and saves carro2 as "true".
        PlayerPrefs.SetInt("pts", 30);
        Host.Boot();
        Host.Command("nextcar");
        Host.Command("buycar");

        Assert.Contains("PlayOneShot coin", output.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("pts"));
        Assert.Equal("true", PlayerPrefs.GetString("carro2"));
        Showing("btracer", "btbuy");
    }

    [Fact]
    public void Buy_needs_the_car_price_in_points()
    {
        PlayerPrefs.SetInt("pts", 79);
        Host.Boot();
        Host.Command("nextcar");
        Host.Command("nextcar");
        Host.Command("buycar");

        Assert.DoesNotContain("coin", output.ToString());
        Assert.Equal(79, PlayerPrefs.GetInt("pts"));
        Assert.Equal("", PlayerPrefs.GetString("carro3"));
        Showing("btbuy", "btracer");

        // The price of car 3 is 80 in these checks. At 79 nothing changes, and at 80 the same
        // buycar on car 3 leaves 0 points.
        PlayerPrefs.SetInt("pts", 80);
        Host.Command("buycar");
        Assert.Equal(0, PlayerPrefs.GetInt("pts"));
        Assert.Equal("true", PlayerPrefs.GetString("carro3"));
    }

    [Fact]
    public void Race_button_shows_the_championship_choice()
    {
        Host.Boot();
        Host.Command("playgame");
        Host.Command("racer");

        Showing("itenschamp fastercar", "dadoscarro1 race painelBotton pricezerado");
    }

    [Fact]
    public void Race_button_shows_fastercar_only_at_the_first_car()
    {
        Host.Boot();
        Host.Command("nextcar");
        // fastercar is forced on so the test can see that racer hides it when the current car is
        // not car 1.
        Menu.fastercar.SetActive(true);
        Host.Command("racer");

        Showing("itenschamp", "fastercar dadoscarro2");
    }

    /// <summary>
    /// The button and the car index together pick the circuit saved in fase: goA gives circuito2,
    /// circuito22 or circuito23, and goB gives circuito5, circuito52 or circuito53.
    /// </summary>
    [Theory]
    [InlineData("goA", 1, "circuito2")]
    [InlineData("goA", 2, "circuito22")]
    [InlineData("goA", 3, "circuito23")]
    [InlineData("goB", 1, "circuito5")]
    [InlineData("goB", 2, "circuito52")]
    [InlineData("goB", 3, "circuito53")]
    public void Championship_saves_the_circuit_of_the_car(string button, int car, string fase)
    {
        // Each racer key is set to 5 first, so that the reset to 0 after the championship choice
        // can be seen.
        var racers = new[] { "player1", "katagrama", "mapicela", "gamati" };
        foreach (var racer in racers)
            PlayerPrefs.SetInt(racer, 5);
        Host.Boot();
        for (var i = 1; i < car; i++)
            Host.Command("nextcar");
        Host.Command("racer");
        Host.Command(button);

        Assert.Equal(fase, PlayerPrefs.GetString("fase"));
        Showing("loading chamar_ads", "itenschamp");
        foreach (var racer in racers)
            Assert.Equal(0, PlayerPrefs.GetInt(racer));
    }

    /// <summary>
    /// The stub OpenURL prints the address instead of opening a store, which is how the output
    /// check finds it.
    /// </summary>
    [Theory]
    [InlineData("rating", "market://details?id=com.norlador.car.racing")]
    [InlineData("crossPromotion", "market://details?id=com.elrevel.moto.cross.bike.simulator")]
    public void Store_buttons_open_their_page(string button, string url)
    {
        Host.Boot();
        Host.Command(button);

        Assert.Contains("OpenURL " + url, output.ToString());
    }

    [Fact]
    public void Reward_offer_gives_a_video_only_on_yes()
    {
        Host.Boot();
        Host.Command("playgame");
        // botaoFree is forced on so the test can check that the reward offer hides it.
        Menu.botaoFree.SetActive(true);
        Host.Command("recompensa");
        Showing("watchVideoMenu", "race botaoFree");
        Host.Command("no");
        // Answering no creates nothing. Answering yes instantiates videoRecompensa, whose copy
        // carries the (Clone) suffix that Object.Instantiate adds to the name.
        Showing("race", "watchVideoMenu videoRecompensa(Clone)");

        Host.Command("recompensa");
        Host.Command("yes");
        Showing("race videoRecompensa(Clone)", "watchVideoMenu");
    }
}
