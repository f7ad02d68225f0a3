/*
 * Tests what happens when a falling object lands in the bag or on a lane's ground. Each test opens
 * the game scene, then either lands a scene object through Land or builds a falling object of a
 * chosen kind through Catch, and every landing is followed by one frame before the checks run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CestaTests : GameTest
{
    [Fact]
    public void CaughtFoodScoresAndTheNextObjectFalls()
    {
        Open("juego");
        // ObjetoI carries the "food,0" sprite that Scenes gives lane I.
        Land(GameObject.Find("ObjetoI"), "Bolsa");
        Assert.Equal(10, Variables.Puntos);
        Assert.Equal("SCORE: 10", Get<Text>("Score").text);
        Assert.Null(GameObject.Find("ObjetoI"));
        Assert.True(Variables.objToSpawn);
        // The scene starts with three falling bodies; ObjetoI is gone and a new one is spawned, so
        // the count is still three.
        Assert.Equal(3, Object.FindObjectsOfType<Rigidbody2D>().Length);
    }

    [Fact]
    public void RecordPastOneHundredIsAnnouncedOnce()
    {
        Open("juego", best: 40);
        Variables.Puntos = 90;
        // Score goes from 90 to 100, which is not yet past 100, so no record is announced.
        Catch("food,2");
        Assert.Equal(0, Variables.hayScore);
        // At 110, against a best of 40, the record is announced.
        Catch("food,2");
        Assert.Equal(1, Variables.hayScore);
        Assert.Equal("newscore", Get<Animator>("Score").played);
        Assert.True(Get<AudioSource>("bestscore").isPlaying);
        Get<AudioSource>("bestscore").Stop();
        // The sound was stopped by hand, so silence after a third catch shows the record is
        // announced only once.
        Catch("food,2");
        Assert.False(Get<AudioSource>("bestscore").isPlaying);
    }

    [Fact]
    public void PoisonCostsALifeEndsAPowerAndEndsTheGameAtZero()
    {
        Open("juego");
        Catch("veneno");
        Assert.Equal(2, Variables.vidas);
        Assert.False(Get<Image>("vida03").enabled);
        Catch("poder");
        // During a power, poison ends the power instead of costing a life.
        Catch("veneno");
        Assert.Equal(2, Variables.vidas);
        Assert.Equal(1f, Get<Animator>("Character").speed);
        Assert.False(Get<Canvas>("CamvasTiempoObjeto").enabled);
        Assert.False(Get<Canvas>("gameOver").enabled);
        // Forced down to one life so that the next poison reaches zero.
        Variables.vidas = 1;
        Catch("veneno");
        Assert.True(Get<Canvas>("gameOver").enabled);
    }

    [Fact]
    public void HeartAddsALifeUpToTen()
    {
        Open("juego");
        Catch("corazon");
        Assert.Equal(4, Variables.vidas);
        Assert.True(Get<Image>("vida04").enabled);
        // At the cap, a heart adds nothing.
        Variables.vidas = 10;
        Catch("corazon");
        Assert.Equal(10, Variables.vidas);
    }

    [Fact]
    public void ClockSlowsTheFallButNotToPointThree()
    {
        Open("juego");
        Variables.velocidad = 0.4f;
        // 0.4 − 0.05 gives 0.35; a second clock would give 0.30, so the speed stays at 0.35.
        Catch("reloj");
        Assert.Equal(0.35f, Variables.velocidad, 4);
        Catch("reloj");
        Assert.Equal(0.35f, Variables.velocidad, 4);
    }

    [Fact]
    public void GroundHitSpawnsTheNextAndExplodesInItsLane()
    {
        Open("juego");
        // A scene object hitting the ground plays no explosion, while the spawned object below
        // does, and only in its own lane.
        Land(GameObject.Find("ObjetoI"), "SueloI");
        Assert.Null(GameObject.Find("ObjetoI"));
        Assert.Null(Get<Animator>("AnimaI").played);
        GameObject spawned = Variables.objToSpawn;
        Land(spawned, "SueloI");
        Assert.False(spawned);
        Assert.Equal("EXPL", Get<Animator>("AnimaI").played);
        Assert.Null(Get<Animator>("animD").played);
    }
}
