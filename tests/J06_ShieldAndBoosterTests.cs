/*
 * Touching the item with the player hides the player, shows the inactive shield bearer and its
 * button canvas, and destroys the item; the canvas squares then boost the bearer and set the
 * shield's colour, and the rest of the screen walks it. The key-driven Player_Movement_S12 is
 * tested on the plain player, with the booster and without.
 */
using UnityEngine;
using Xunit;

public class J06_ShieldAndBoosterTests : GameTest
{
    readonly GameObject player, bearer, canvas, pickup;
    readonly Player_ShieldMode mode;
    readonly Shield_ChangePhase_S12 shield;
    readonly Rigidbody2D body;
    readonly PlayingUI_ShieldButtons buttons;

    public J06_ShieldAndBoosterTests()
    {
        player = Obj("Player", "Player");
        player.AddComponent<BoxCollider2D>();
        shield = Obj("Shield").AddComponent<Shield_ChangePhase_S12>();
        shield.gameObject.AddComponent<SpriteRenderer>();
        bearer = Obj("Player Shield", "Player");
        body = bearer.AddComponent<Rigidbody2D>();
        mode = bearer.AddComponent<Player_ShieldMode>();
        mode.shield = shield.gameObject;
        mode.GetBooster = true;
        mode.Speed = 5f;
        mode.Upboost = 0.19f;
        bearer.SetActive(false);
        canvas = Obj("Shield Canvas");
        buttons = canvas.AddComponent<PlayingUI_ShieldButtons>();
        buttons.rect1 = Obj("R", parent: canvas).AddComponent<RectTransform>();
        buttons.rect2 = Obj("G", parent: canvas).AddComponent<RectTransform>();
        buttons.rect3 = Obj("Boost", parent: canvas).AddComponent<RectTransform>();
        canvas.SetActive(false);
        var create = Obj("Shield Item").AddComponent<Shield_Create_S12>();
        create.player_shield = bearer;
        create.shieldCanvas = canvas;
        pickup = create.gameObject;
        Host.Frame();
    }

    void Rest(Vector2 at, float seconds)
    {
        Input.SetTouches(new Touch { position = at, phase = TouchPhase.Began });
        Host.Frame();
        Input.SetTouches(new Touch { position = at, phase = TouchPhase.Stationary });
        Host.Run(seconds);
        // Lifting every touch ends the rest, so later taps start from an empty screen.
        Input.SetTouches();
    }

    [Fact]
    public void TheShieldBearerBoostsChangesColourAndWalks()
    {
        Send(pickup, "OnCollisionEnter2D", player);
        Host.Frame();
        Assert.False(player.activeSelf);
        Assert.True(bearer.activeSelf && canvas.activeSelf);
        // The check relies on a destroyed object converting to false.
        Assert.False(pickup);
        // By the frame after pickup, the first square sits at x 1440 and the boost square is 240
        // wide.
        Assert.Equal(new Vector3(1440, 0, 0), buttons.rect1.position);
        Assert.Equal(240f, buttons.rect3.sizeDelta.x);

        Rest(new Vector2(1800, 100), 0.5f);
        // Holding the boost square for half a second gives an upward velocity of Speed 5.
        Assert.InRange(body.velocity.y, 4.99f, 5.01f);
        Host.Tap(new Vector2(1500, 100));
        Assert.True(shield.R);
        Assert.Equal(Color.red, shield.GetComponent<SpriteRenderer>().color);
        Host.Tap(new Vector2(1800, 300));
        // The next square brings the shield to yellow, which is (1, 1, 0) here.
        Assert.Equal(Color.yellow, shield.GetComponent<SpriteRenderer>().color);
        Host.Swipe(new Vector2(500, 500), new Vector2(600, 500), 0.98f);
        // A swipe away from the squares walks the bearer about 5 units: Speed 5 for about a
        // second.
        Assert.InRange(bearer.transform.position.x, 4.9f, 5.1f);
    }

    [Fact]
    public void KeysMoveTheBoosterAndFlipTheThrustUnderAntiGravity()
    {
        var move = player.AddComponent<Player_Movement_S12>();
        var playerBody = player.AddComponent<Rigidbody2D>();
        move.GetBooster = true;
        move.Speed = 5f;
        move.Upboost = 0.19f;
        Input.SetKey("left", true);
        Host.Run(1f);
        Input.SetKey("left", false);
        Assert.InRange(player.transform.position.x, -5.1f, -4.9f);
        // Holding left for a second at Speed 5 moves about 5 units and faces the player left.
        Assert.Equal(-1f, player.transform.localScale.x);
        Input.SetKey("up", true);
        Host.Run(0.5f);
        Assert.InRange(playerBody.velocity.y, 4.99f, 5.01f);
        move.AntiGravity = true;
        Host.Run(1f);
        // AntiGravity reverses the thrust of the held Up key, from +5 to -5 within a second.
        Assert.InRange(playerBody.velocity.y, -5.01f, -4.99f);
    }

    [Fact]
    public void WithoutTheBoosterNothingMoves()
    {
        var move = player.AddComponent<Player_Movement_S12>();
        player.AddComponent<Rigidbody2D>();
        move.Speed = 5f;
        // move.GetBooster is left unset and the bearer's booster is turned off, so neither the
        // keys nor the swipe after pickup move anything.
        mode.GetBooster = false;
        Input.SetKey("right", true);
        Host.Run(0.5f);
        Assert.Equal(0f, player.transform.position.x);
        Send(pickup, "OnCollisionEnter2D", player);
        Host.Frame();
        Host.Swipe(new Vector2(500, 500), new Vector2(600, 500), 0.5f);
        Assert.Equal(0f, bearer.transform.position.x);
    }
}
