/// <summary>
/// The IoC container of a scene root. Bind registers a contract, Build returns its one instance.
/// </summary>
public interface IContainer
{
	IBinder<TContract> Bind<TContract>();

	TContract Build<TContract>();

	/// <summary>
	/// Sets the [Inject] properties of an object made elsewhere (a command, a scene script).
	/// </summary>
	void Inject(object target);
}

/// <summary>
/// AsSingle keeps one instance of the contract itself, AsSingle&lt;TImpl&gt; one of the given
/// implementation.
/// </summary>
public interface IBinder<TContract>
{
	void AsSingle();

	void AsSingle<TImpl>() where TImpl : TContract;
}
