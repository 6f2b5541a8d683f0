using System;
using System.Collections.Generic;
using System.Reflection;
using IoC;
using UnityEngine;

/// <summary>
/// Holds one instance per binding, made on first use. Making one sets its [Inject] properties,
/// building what they name, then calls OnInject on an IInitialize. A concrete class that is
/// injected but not bound is made once, as if bound; an interface that nothing binds stays null.
/// The container is bound as IContainer itself.
/// </summary>
public class UnityContainer : IContainer
{
	private readonly Dictionary<Type, Type> bindings = new Dictionary<Type, Type>();
	private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

	public UnityContainer()
	{
		instances[typeof(IContainer)] = this;
	}

	public IBinder<TContract> Bind<TContract>()
	{
		return new Binder<TContract>(this);
	}

	public TContract Build<TContract>()
	{
		return (TContract)Get(typeof(TContract));
	}

	public void Inject(object target)
	{
		for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
		{
			foreach (PropertyInfo property in t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				if (property.IsDefined(typeof(InjectAttribute), true))
				{
					property.SetValue(target, Get(property.PropertyType));
				}
			}
		}
		IInitialize initialize = target as IInitialize;
		if (initialize != null)
		{
			initialize.OnInject();
		}
	}

	private object Get(Type contract)
	{
		object instance;
		if (instances.TryGetValue(contract, out instance))
		{
			return instance;
		}
		Type implementation;
		if (!bindings.TryGetValue(contract, out implementation))
		{
			if (contract.IsInterface || contract.IsAbstract)
			{
				Debug.LogWarning("Nothing binds " + contract.Name + ", so it is injected as null");
				instances[contract] = null;
				return null;
			}
			implementation = contract;
		}
		instance = Activator.CreateInstance(implementation);
		// Kept before injection, so two classes that inject each other get the same instances.
		instances[contract] = instance;
		Inject(instance);
		return instance;
	}

	private class Binder<TContract> : IBinder<TContract>
	{
		private readonly UnityContainer container;

		public Binder(UnityContainer container)
		{
			this.container = container;
		}

		public void AsSingle()
		{
			container.bindings[typeof(TContract)] = typeof(TContract);
		}

		public void AsSingle<TImpl>() where TImpl : TContract
		{
			container.bindings[typeof(TContract)] = typeof(TImpl);
		}
	}
}
