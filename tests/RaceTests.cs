/*
 * Tests of the race scene. Each test loads a circuit through Host and checks the podium rows, the
 * effect of a click on the finish board and where the car appears. A final test checks that shared
 * types are compiled into the same assembly as the scripts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest
{
    [Theory]
    [InlineData("1", "player1_primeira_fila katagrama_segunda_fila mapicela_terceira_fila gamati_quarta_fila")]
    [InlineData("2", "katagrama_primeira_fila player1_segunda_fila mapicela_terceira_fila gamati_quarta_fila")]
    [InlineData("3", "katagrama_primeira_fila mapicela_segunda_fila player1_terceira_fila gamati_quarta_fila")]
    [InlineData("4", "katagrama_primeira_fila mapicela_segunda_fila gamati_terceira_fila player1_quarta_fila")]
    public void Podium_shows_one_row_for_each_place(string place, string rows)
    {
        // pos11 holds the player's place. Place 1 puts player1 in the first row, and each higher
        // place moves the player down one row while katagrama, mapicela and gamati keep their
        // order.
        PlayerPrefs.SetString("pos11", place);
        Host.Command("load circuito2");

        ShowingOnly("_fila$", rows);
    }

    [Fact]
    public void Click_on_next_moves_the_board()
    {
        Host.Command("load circuito5");
        var board = Script<gerenciadorFinalCorrida>().transform;
        // A click at the origin hits no object, so the board stays where it is. A click at 50 20
        // hits the next object that Host placed there, and the board moves to x 110.
        Host.Command("click 0 0");
        Assert.Equal(0, board.position.x);

        Host.Command("click 50 20");
        Assert.Equal(110, board.position.x);
    }

    [Fact]
    public void Car_appears_at_the_spawn_point()
    {
        Host.Command("load circuito2");
        var spawn = Script<instanciarcarro>().transform.position;
        var car = GameObject.FindObjectsOfType<GameObject>().Single(o => o.name == "carro(Clone)");

        Assert.Equal(spawn, car.transform.position);
    }

    [Fact]
    public void Shared_types_compile_into_the_scripts_assembly()
    {
        Assert.Same(typeof(menu1).Assembly, typeof(CharacterState).Assembly);
        Assert.Same(typeof(menu1).Assembly, typeof(MovementTransferOnJump).Assembly);
    }
}
