/*
 * Wires effect messages to effect commands. At injection it builds one instance of each command
 * and registers Messenger listeners that copy the message arguments into that shared instance and
 * run it. Because the same command object serves every message of its kind, each handler must set
 * all the fields the command reads before calling Execute. Effects played through
 * PlayEffectCommand are pooled again by RemoveEffectsCommand when an area's movement ends.
 */
using IoC;

public class EffectsController : IInitialize
{
	private PlayEffectCommand playEffectCommand;
	private StopLoopEffectCommand stopLoopEffectCommand;
	private PlayLoopingEffectCommand playLoopingEffectCommand;
	private PlayLoopingEffectOnPlayerCommand playLoopingEffectOnPlayerCommand;

	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		playEffectCommand = commandFactory.Build<PlayEffectCommand>();
		// The lambda adapts the two-argument message to PlayEffect, whose rotation then defaults
		// to the zero vector, which PlayEffectCommand reads as no rotation.
		Messenger.AddListener<EffectType, UnityEngine.Vector3>(MessengerEvents.PLAY_EFFECT, (effectType, position) => PlayEffect(effectType, position));
		Messenger.AddListener<EffectType, UnityEngine.Vector3, UnityEngine.Vector3>(MessengerEvents.PLAY_EFFECT_ROTATION, PlayEffect);
		Messenger.AddListener<EffectDetails>(MessengerEvents.PLAY_EFFECT_DETAILS, PlayEffectDetails);

		playLoopingEffectCommand = commandFactory.Build<PlayLoopingEffectCommand>();
		Messenger.AddListener<EffectType, UnityEngine.Vector3>(MessengerEvents.PLAY_LOOPING_EFFECT, PlayLoopingEffect);

		playLoopingEffectOnPlayerCommand = commandFactory.Build<PlayLoopingEffectOnPlayerCommand>();
		Messenger.AddListener<EffectType>(MessengerEvents.PLAY_LOOPING_EFFECT_ON_PLAYER, PlayLoopingEffectOnPlayer);

		stopLoopEffectCommand = commandFactory.Build<StopLoopEffectCommand>();
		Messenger.AddListener<EffectType>(MessengerEvents.STOP_LOOPING_EFFECT, StopLoopingEffect);

		Command.ICommand removeEffectsCommand = commandFactory.Build<RemoveEffectsCommand>();
		// This command keeps no per-call fields, so its Execute is registered directly, with no
		// wrapper.
		Messenger.AddListener(MessengerEvents.END_AREA_MOVEMENT, removeEffectsCommand.Execute);
	}

	private void PlayEffect(EffectType effectType, UnityEngine.Vector3 position, UnityEngine.Vector3 rotation = new UnityEngine.Vector3())
	{
		EffectDetails effectDetails = new EffectDetails();
		effectDetails.effectType = effectType;
		effectDetails.position = position;
		effectDetails.rotation = rotation;
		playEffectCommand.effectDetails = effectDetails;
		playEffectCommand.Execute();
	}

	/// <summary>
	/// Passes the caller's EffectDetails through as given, which lets a caller set a parent; the
	/// overload above leaves parent at its default.
	/// </summary>
	private void PlayEffectDetails(EffectDetails effectDetails)
	{
		playEffectCommand.effectDetails = effectDetails;
		playEffectCommand.Execute();
	}

	private void PlayLoopingEffect(EffectType effectType, UnityEngine.Vector3 position)
	{
		playLoopingEffectCommand.effectType = effectType;
		playLoopingEffectCommand.position = position;
		playLoopingEffectCommand.Execute();
	}

	private void PlayLoopingEffectOnPlayer(EffectType effectType)
	{
		playLoopingEffectOnPlayerCommand.effectType = effectType;
		playLoopingEffectOnPlayerCommand.Execute();
	}

	private void StopLoopingEffect(EffectType effectType)
	{
		stopLoopEffectCommand.effectType = effectType;
		stopLoopEffectCommand.Execute();
	}
}
