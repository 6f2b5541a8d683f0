/*
 * A mystery box prize, given as a box type plus a regular, a premium and a grand-prize sub-type
 * field.
 */
using UnityEngine;

public struct MysteryBoxPrize {
	public MysteryBoxType type;
	public MysteryBoxRegularType regular;
	public MysteryBoxPremiumType premium;
	public MysteryBoxGrandPrizeType grandPrize;
}
