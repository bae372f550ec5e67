/*
 * Static round settings shared between scripts: multiplier, throws left, game-over and level
 * flags. The static constructor starts the multiplier and the level number at 1.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class Shooter : MonoBehaviour
{
    [NonSerialized]
    public static int scoreMultiples;
    [NonSerialized]
    public static int total_throw_ball;
    [NonSerialized]
    public static bool is_game_over;
    [NonSerialized]
    public static bool is_move_levelfailed;
    [NonSerialized]
    public static int levelNo;
    
    static Shooter() {
        Shooter.scoreMultiples = 1;
        Shooter.levelNo = 1;
    }
}
