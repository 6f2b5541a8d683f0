/*
 * One leaderboard row: position, id, name, score, a current-user flag and an avatar texture.
 */
using UnityEngine;

public struct LeaderBoardData {
	public int posiiton;
	public string id;
	public string name;
	public int score;
	public bool currentUser;
	public Texture2D avatar;
}
