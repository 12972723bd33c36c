/*
 * Tests of the score display, checked through the active objects whose names are a letter c, d or
 * u followed by one digit.
 */
using UnityEngine;
using Xunit;

public class ScoreTests : SceneTest
{
    const string digit = "^[cdu][0-9]$";

    [Fact]
    public void Score_display_shows_the_digits_of_the_points()
    {
        PlayerPrefs.SetInt("pts", 120);
        Host.Boot();

        ShowingOnly(digit, "c1 d2 u0");

        Host.Command("nextcar");
        Host.Command("buycar");

        // With 120 points the display reads c1 d2 u0. Buying car 2 for 30 leaves 90, which reads
        // c0 d9 u0.
        ShowingOnly(digit, "c0 d9 u0");
    }

    [Theory]
    [InlineData(7, "c0 d0 u7")]
    [InlineData(345, "c3 d4 u5")]
    public void Score_display_below_one_hundred_and_from_three_hundred(int pts, string digits)
    {
        PlayerPrefs.SetInt("pts", pts);
        Host.Boot();

        ShowingOnly(digit, digits);
    }

    [Fact]
    public void Zerar_hides_all_thirty_digits()
    {
        Host.Boot();
        var display = Script<pontosmenu>();
        // Every GameObject field is turned on first, so that zerar has something to hide.
        foreach (var field in typeof(pontosmenu).GetFields())
            (field.GetValue(display) as GameObject)?.SetActive(true);
        display.zerar();

        ShowingOnly(digit, "");
    }
}
