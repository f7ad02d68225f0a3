/*
 * Tests the game scene's setup, spawning, lane movement, levels, power timing, game over, pause
 * and end buttons. Each test opens the scene with chosen stored settings through GameTest, then
 * drives it by sending messages, landing objects and waiting whole frames. Any call sent straight
 * through SendMessage, with no following frame, checks the state before the next Update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests : GameTest
{
    [Fact]
    public void SetUpHidesLaterBackgroundsShowsThreeLivesAndReadsTheStore()
    {
        // Music flag 1 must mute every listed source, and the stored best of 120 must be read into
        // the game.
        Open("juego", musica: 1, best: 120);
        Assert.Equal(1f, GameObject.Find("Fondo1").transform.localScale.x);
        // Backgrounds after the first are hidden by a zero x scale.
        for (int i = 2; i <= 10; i++) Assert.Equal(0f, GameObject.Find("Fondo" + i).transform.localScale.x);
        Assert.True(Get<Image>("vida03").enabled);
        Assert.False(Get<Image>("vida04").enabled);
        Assert.False(Get<Canvas>("gameOver").enabled);
        Assert.False(Get<Canvas>("CamvasTiempoObjeto").enabled);
        Assert.Equal(120, Variables.BestScore);
        Assert.All(Sources, name => Assert.True(Get<AudioSource>(name).mute));
    }

    [Fact]
    public void NewObjectFallsFromALaneTopAtTheGameSpeed()
    {
        Open("juego");
        Variables.velocidad = 0.45f;
        // Called directly with a null argument and no frame, so only the spawn itself is checked.
        Variables.Creanuevo(null);
        GameObject spawned = Variables.objToSpawn;
        var tops = new[] { "PuntoI", "PuntoC", "PuntoD" }.Select(top => GameObject.Find(top).transform.position);
        Assert.Contains(spawned.transform.position, tops);
        Assert.Equal(0.45f, spawned.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal("delante", spawned.GetComponent<SpriteRenderer>().sortingLayerName);
        // The spawned collider copies obj0's size, which Scenes sets to 0.8 by 0.8.
        Assert.Equal(Get<BoxCollider2D>("obj0").size, spawned.GetComponent<BoxCollider2D>().size);
    }

    static HashSet<string> Spawned(int count)
    {
        // A fixed seed makes the 200 draws repeat on every run.
        UnityEngine.Random.InitState(7);
        var kinds = new HashSet<string>();
        for (int i = 0; i < count; i++)
        {
            Variables.Creanuevo(null);
            // Keeps the kind before the comma, so "food,4" counts as "food".
            kinds.Add(Variables.objToSpawn.GetComponent<SpriteRenderer>().sprite.name.Split(',')[0]);
        }
        return kinds;
    }

    [Fact]
    public void BonusesFallOnlyWhenTheirLevelAndWaitAllow()
    {
        Open("juego");
        // At level 1 only food, power and poison fall.
        Assert.Equal(new[] { "food", "poder", "veneno" }, Spawned(200).Order());
        Variables.Nivel = 3;
        Assert.Equal(new[] { "corazon", "food", "poder", "reloj", "veneno" }, Spawned(200).Order());
        Variables.tiempoesperaReloj = 30f;
        Variables.tiempoesperaVida = 30f;
        Get<Canvas>("CamvasTiempoObjeto").enabled = true;
        // With both waits set and a power shown, only food and poison remain.
        Assert.Equal(new[] { "food", "veneno" }, Spawned(200).Order());
    }

    [Fact]
    public void LaneButtonsMoveTheCharacter()
    {
        Open("juego");
        var lanes = Variables.GetComponent<personaje_mov>();
        var character = Get<Animator>("Character");
        // No frame has run yet, so the move animation is already playing while the lane is still
        // the middle one.
        GameObject.Find("BotonD").SendMessage("MoverPersonajeClick");
        Assert.Equal("CD", character.played);
        Assert.Equal(1, lanes.dondeesta);
        Engine.Step(Program.Frame);
        // One frame later the character is in lane D.
        Assert.Equal(2, lanes.dondeesta);
        character.Play("none");
        // Pressing D again while already in D plays nothing.
        Click("BotonD", "MoverPersonajeClick");
        Assert.Equal("none", character.played);
        Click("BotonI", "MoverPersonajeClick");
        Assert.Equal(0, lanes.dondeesta);
        Click("BotonC", "MoverPersonajeClick");
        Assert.Equal("IC", character.played);
        // 0.3 s is 15 frames, after which the character returns to its idle state.
        Wait(0.3f);
        Assert.Equal("Personaje_quieto", character.played);
        Click("BotonI", "MoverPersonajeClick");
        Click("BotonD", "MoverPersonajeClick");
        Assert.Equal("ID", character.played);
        Assert.Equal(2, lanes.dondeesta);
    }

    [Fact]
    public void LeftButtonShowsTheLeftSprite()
    {
        Open("juego");
        Click("BotonLeft", "HaPulsadoLeft");
        Assert.True(Get<SpriteRenderer>("Character_izq").enabled);
        Assert.False(Get<SpriteRenderer>("Character_center").enabled);
        Assert.False(Get<SpriteRenderer>("Character_dch").enabled);
        Assert.Equal("CI", Get<Animation>("Character_izq").played);
    }

    [Fact]
    public void LevelsRunToTheTenthThenTheGameIsComplete()
    {
        Open("juego");
        var banner = Get<Text>("Level");
        Wait(0.5f);
        Assert.Equal("LEVEL 1", banner.text);
        Assert.True(Get<Canvas>("CanvasLevel").enabled);
        // The banner is hidden within 4.5 s of the start.
        Wait(4f);
        Assert.False(Get<Canvas>("CanvasLevel").enabled);
        // 30.5 s have now passed, which is more than level 1's 30 s.
        Wait(26f);
        Assert.Equal(2, Variables.Nivel);
        Assert.Equal(0.35f, Variables.velocidad, 4);
        // Each later level lasts 30 s, so after level 10 the game is complete.
        for (int level = 2; level <= 10; level++)
        {
            Assert.Equal("LEVEL " + level, banner.text);
            Assert.Equal(1f, GameObject.Find("Fondo" + level).transform.localScale.x);
            Assert.Equal(0f, GameObject.Find("Fondo" + (level - 1)).transform.localScale.x);
            Assert.False(Get<Canvas>("CanvasConseguido").enabled);
            Wait(30f);
        }
        Assert.True(Get<Canvas>("CanvasConseguido").enabled);
        // 0.5 + 4 + 26 + 9 × 30 = 300.5 s of play, shown as 5 minutes.
        Assert.Equal("0h 5m 0s", Get<Text>("Minutos").text);
        Assert.Equal("0 pts.", Get<Text>("Scorefinal").text);
        // 3725 s is 3600 + 120 + 5, or 1 h 2 m 5 s.
        Assert.Equal("1h 2m 5s", Variables.GetComponent<funciones>().CalcularTiempo(3725));
    }

    [Fact]
    public void PowerRunsOutAfterTwentySecondsAndWaitsForty()
    {
        Open("juego");
        Catch("poder");
        Assert.Equal(3.5f, Get<Animator>("Character").speed);
        Assert.True(Get<Canvas>("CamvasTiempoObjeto").enabled);
        Assert.Equal("TiempoObjeto", Get<Animator>("TiempoAnimacion").played);
        // 19.9 s is 995 frames and the power is still on; 10 more frames end it.
        Wait(19.9f);
        Assert.Equal(3.5f, Get<Animator>("Character").speed);
        Wait(0.2f);
        Assert.Equal(1f, Get<Animator>("Character").speed);
        Assert.False(Get<Canvas>("CamvasTiempoObjeto").enabled);
        Catch("poder");
        // A power caught right after one ends has no effect during the wait.
        Assert.Equal(1f, Get<Animator>("Character").speed);
    }

    [Fact]
    public void GameOverShowsTheResultAndARecordLivesOn()
    {
        Open("juego", best: 40);
        Variables.Puntos = 150;
        Variables.hayScore = 1;
        Variables.vidas = 1;
        Catch("veneno");
        Assert.True(Get<Canvas>("gameOver").enabled);
        Assert.Equal("150", Get<Text>("PUNTOS").text);
        Assert.Equal("LEVEL 1", Get<Text>("levelText").text);
        // Time.timeScale of 0 makes every later Engine.Step pass a deltaTime of 0.
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Get<AudioSource>("fondoMusical").isPlaying);
        Assert.True(Get<Canvas>("bestscoreimg").enabled);
        Assert.Equal("BEST SCORE", Get<Text>("SCRORE").text);
        Click("COMENZAR", "comenzardenuevo");
        // The record was stored at game over, so the reloaded scene reads 150 back.
        Assert.Equal(150, Variables.BestScore);
    }

    [Fact]
    public void GameOverWithoutARecordKeepsTheBestScore()
    {
        Open("juego", best: 40);
        Variables.Puntos = 30;
        Variables.GetComponent<funciones>().GameOver();
        // The stored best is unchanged, because 30 is below 40.
        Assert.Equal(40, SaveSystem.GetInt("BestScore"));
        Assert.False(Get<Canvas>("bestscoreimg").enabled);
    }

    [Fact]
    public void PauseButtons()
    {
        Open("juego");
        Click("BotonPause", "PulsadoPause");
        Assert.True(Get<Canvas>("CanvasPause").enabled);
        float played = Variables.tiempoTranscurridoTotal;
        Wait(1f);
        // The paused second adds no played time.
        Assert.Equal(played, Variables.tiempoTranscurridoTotal);
        Click("BotonPause", "continuaJugando");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Get<Canvas>("CanvasPause").enabled);
        Click("BotonPause", "Sonido");
        Assert.All(Sources, name => Assert.True(Get<AudioSource>(name).mute));
        // Stored music flag 1 means muted; the second press stores 0 and unmutes.
        Assert.Equal(1, SaveSystem.GetInt("MusicaON"));
        Click("BotonPause", "Sonido");
        Assert.All(Sources, name => Assert.False(Get<AudioSource>(name).mute));
        Assert.Equal(0, SaveSystem.GetInt("MusicaON"));
        var game = GameObject.Find("GameVariables");
        Click("BotonPause", "Comenzar");
        Assert.Equal("juego", SceneManager.GetActiveScene().name);
        // The reload builds a new GameVariables object in place of the old one.
        Assert.NotSame(game, GameObject.Find("GameVariables"));
        Click("BotonPause", "MenuPrincipal");
        Assert.Equal("Comienzo", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EndButtonsRestartOrGoToTheMenu()
    {
        Open("juego");
        Time.timeScale = 0f;
        GameObject.Find("MENU").SendMessage("comenzardenuevo");
        // Time is reset at once, but the scene changes only on the next frame, because LoadScene
        // only records the name.
        Assert.Equal(1f, Time.timeScale);
        Engine.Step(Program.Frame);
        Assert.Equal("Comienzo", SceneManager.GetActiveScene().name);
        Open("juego");
        Click("COMENZAR", "comenzardenuevo");
        Assert.Equal("juego", SceneManager.GetActiveScene().name);
        Assert.NotNull(GameObject.Find("GameVariables"));
    }

    [Fact]
    public void LaunchButtonLogsItsSide()
    {
        Open("juego");
        var log = new StringWriter();
        TextWriter console = Console.Out;
        // Console.Out is global, so it is restored in finally even if the call throws.
        Console.SetOut(log);
        try
        {
            GameObject.Find("BotonLanza").SendMessage("CreaObjetoNuevo", "I");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal("I" + Environment.NewLine, log.ToString());
    }
}
