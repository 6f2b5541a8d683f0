/// <summary>
/// Builds one actor from an ActorData description.
/// </summary>
public interface IActorFactory {
	IActor Create (ActorData actorData);
}
