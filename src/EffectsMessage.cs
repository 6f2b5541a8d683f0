/*
 * String keys for effect requests through the Messenger: one-shot effects with rotation or
 * details, moving effects, and looping effects that are started and stopped.
 */
using UnityEngine;

public class EffectsMessage
{
	public const string PLAY_EFFECT = "PLAY_EFFECT";
	public const string PLAY_EFFECT_ROTATION = "PLAY_EFFECT_ROTATION";
	public const string PLAY_EFFECT_DETAILS = "PLAY_EFFECT_DETAILS";
	public const string PLAY_MOVING_EFFECT = "PLAY_MOVING_EFFECT";
	public const string PLAY_LOOPING_EFFECT = "PLAY_LOOPING_EFFECT";
	public const string PLAY_LOOPING_EFFECT_ON_PLAYER = "PLAY_LOOPING_EFFECT_ON_PLAYER";
	public const string STOP_LOOPING_EFFECT = "STOP_LOOPING_EFFECT";
}
