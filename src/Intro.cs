/*
 * A game screen that adds nothing to GameScreen's background setup and back-button handling.
 */
using UnityEngine;

public class Intro : GameScreen {
}
