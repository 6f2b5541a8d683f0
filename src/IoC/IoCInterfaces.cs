/*
 * Declares container contracts: factories build GameObjects or MonoBehaviours from supplied
 * constructor functions, providers create objects for their contract type, and IInitialize exposes
 * an OnInject hook.
 */
namespace IoC
{
	public interface IGameObjectFactory
	{
		UnityEngine.GameObject Build(System.Func<UnityEngine.GameObject> constructor);
	}

	public interface IInitialize
	{
		void OnInject();
	}

	public interface IMonoBehaviourFactory
	{
		M Build<M>(System.Func<M> constructor) where M : UnityEngine.MonoBehaviour;
	}

	public interface IProvider
	{
		object Create();

		System.Type contract { get; }
	}
}
