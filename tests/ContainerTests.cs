/*
 * Checks the IoC container's binding and injection rules and the Messenger's static listener
 * table. The container tests bind types, build them more than once and compare identities.
 * Consumer records during OnInject what had already been injected, so the test can check the
 * order. The Messenger tests clear the shared static table before and after each test, because the
 * table outlives any one test.
 */
using System;
using IoC;
using Xunit;

namespace Tests
{
	public class ContainerTests
	{
		public interface IService
		{
		}

		public interface IUnbound
		{
		}

		public class Service : IService
		{
		}

		public class Shared
		{
		}

		public class Consumer : IInitialize
		{
			/// <summary>
			/// The three properties cover a private setter, a private getter and an interface that
			/// is never bound.
			/// </summary>
			[Inject] public IService service { get; private set; }
			[Inject] public Shared shared { private get; set; }
			[Inject] public IUnbound unbound { get; set; }

			public Shared sharedSeen;
			public bool injectedBeforeOnInject;

			public void OnInject()
			{
				// The getter of shared is private, so its value is copied into sharedSeen where
				// the test can read it.
				sharedSeen = shared;
				injectedBeforeOnInject = service != null && shared != null;
			}
		}

		public class OtherConsumer
		{
			[Inject] public Shared shared { get; set; }
		}

		[Fact]
		public void BindingsGiveOneInstanceAndInjectBeforeOnInject()
		{
			UnityContainer container = new UnityContainer();
			container.Bind<IService>().AsSingle<Service>();
			// AsSingle with no type argument binds the class to itself.
			container.Bind<Consumer>().AsSingle();
			container.Bind<OtherConsumer>().AsSingle();

			Consumer consumer = container.Build<Consumer>();

			Assert.Same(consumer, container.Build<Consumer>());
			Assert.IsType<Service>(consumer.service);
			Assert.Same(consumer.service, container.Build<IService>());
			Assert.True(consumer.injectedBeforeOnInject);
			// Shared has no binding, yet both consumers receive the same instance.
			Assert.Same(consumer.sharedSeen, container.Build<OtherConsumer>().shared);
			// An unbound interface is left null instead of failing the build.
			Assert.Null(consumer.unbound);
		}

		[Fact]
		public void CommandsAreNewEachTimeAndInjected()
		{
			UnityContainer container = new UnityContainer();
			container.Bind<Command.ICommandFactory>().AsSingle<Command.CommandFactory>();
			container.Bind<IService>().AsSingle<Service>();
			Command.ICommandFactory factory = container.Build<Command.ICommandFactory>();

			TestCommand first = factory.Build<TestCommand>();
			// A command built through a constructor delegate is still injected, and each Build
			// gives a new command.
			TestCommand second = factory.Build<TestCommand>(() => new TestCommand());

			Assert.NotSame(first, second);
			Assert.Same(container.Build<IService>(), first.service);
			Assert.Same(first.service, second.service);
		}

		public class TestCommand : Command.ICommand
		{
			[Inject] public IService service { get; set; }

			public void Execute()
			{
			}
		}
	}

	public class MessengerTests : IDisposable
	{
		public MessengerTests()
		{
			// The event table is static, so it is emptied here and again in Dispose.
			Messenger.Cleanup();
		}

		public void Dispose()
		{
			Messenger.Cleanup();
		}

		[Fact]
		public void TypedListenersHearTheirArgumentsAndOthersAreRefused()
		{
			int heard = 0;
			string text = null;
			Messenger.AddListener<int>("COUNT", n => heard += n);
			Messenger.AddListener<int, string>("PAIR", (n, s) => text = s + n);

			Messenger.Broadcast("COUNT", 2);
			Messenger.Broadcast("COUNT", 3);
			Messenger.Broadcast("PAIR", 1, "x");
			// Broadcasting an event with no listeners does not throw.
			Messenger.Broadcast("NOBODY_LISTENS");

			Assert.Equal(5, heard);
			Assert.Equal("x1", text);
			// A mismatched argument type, or a listener of another signature on an existing event,
			// throws InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => Messenger.Broadcast("COUNT", "three"));
			Assert.Throws<InvalidOperationException>(() => Messenger.AddListener("COUNT", () => { }));
		}

		[Fact]
		public void RemovalAndCleanupDropListeners()
		{
			int heard = 0;
			Callback listener = () => heard++;
			Messenger.AddListener("PING", listener);
			Messenger.AddListener("PONG", () => heard += 10);

			Messenger.RemoveListener("PING", listener);
			Messenger.Broadcast("PING");
			// Removing the last listener removes the event's key from the table.
			Assert.False(Messenger.eventTable.ContainsKey("PING"));
			// Removing a listener from an event with no entry throws.
			Assert.Throws<InvalidOperationException>(() => Messenger.RemoveListener("PING", listener));

			Messenger.Cleanup();
			Messenger.Broadcast("PONG");
			// Cleanup dropped the PONG listener, so nothing was heard.
			Assert.Equal(0, heard);
		}
	}
}
