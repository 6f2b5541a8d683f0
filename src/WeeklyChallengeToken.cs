/*
 * Serializable pair of scene objects for one token slot: the token itself and a question mark
 * object.
 */
using System;
using UnityEngine;

[Serializable]
public class WeeklyChallengeToken
{
    public GameObject token;
    public GameObject questionMark;
}
