/*
 * Wires ground template messages to commands when the injector calls OnInject. Each command is
 * built once through the factory and its Execute is registered as the listener, so the same
 * instance handles every broadcast of that message. The listeners cover pooling, destroying and
 * re-placing templates on swap, clearing at END_AREA_MOVEMENT, adding templates to areas and
 * choosing the next ones.
 */
using UnityEngine;
using Command;
using IoC;

public class GroundTemplatesController : IInitialize
{
    /// <summary>
    /// Kept as a field because ADD_GROUND_TEMPLATE carries a Transform that must be copied onto
    /// this command before each run.
    /// </summary>
    private AddGroundTemplateToAreaCommand addGroundTemplateToAreaCommand;

    [Inject]
    public ICommandFactory commandFactory { private get; set; }

    public void OnInject()
    {
        BuildCommands();
    }

    private void BuildCommands()
    {
		ICommand createGroundTemplatesCommand = commandFactory.Build<CreateGroundTemplatesCommand>();
        Messenger.AddListener("GROUND_TEMPLATES_POOLED", createGroundTemplatesCommand.Execute);

		ICommand destroyGroundTemplatesCommand = commandFactory.Build<DestroyGroundTemplatesCommand>();
		Messenger.AddListener("SWAP_GROUND_TEMPLATES", destroyGroundTemplatesCommand.Execute);

		ICommand swapCurrentAreaGroundTemplatecommand = commandFactory.Build<SwapCurrentAreaTemplateCommand>();
		Messenger.AddListener("GROUND_TEMPLATES_SWAPPED", swapCurrentAreaGroundTemplatecommand.Execute);

		ICommand clearPreviousGroundTemplatecommand = commandFactory.Build<ClearPreviousGroundTemplateCommand>();
		Messenger.AddListener("END_AREA_MOVEMENT", clearPreviousGroundTemplatecommand.Execute);

        ICommand addRandomGroundTemplateToAreaCommand = commandFactory.Build<AddRandomGroundTemplateToAreaCommand>();
        Messenger.AddListener("ADD_RANDOM_GROUND_TEMPLATE", addRandomGroundTemplateToAreaCommand.Execute);

        addGroundTemplateToAreaCommand = commandFactory.Build<AddGroundTemplateToAreaCommand>();
        Messenger.AddListener<Transform>("ADD_GROUND_TEMPLATE", AddGroundTemplateToArea);

        ICommand findNextGroundTemplateCommand = commandFactory.Build<FindNextGroundTemplateCommand>();
        Messenger.AddListener("FIND_NEXT_GROUND_TEMPLATES", findNextGroundTemplateCommand.Execute);
    }

    private void AddGroundTemplateToArea(Transform area)
    {
        // Execute takes no arguments, so the area is stored on the shared instance first, and each
        // broadcast overwrites it.
        addGroundTemplateToAreaCommand.area = area;
        addGroundTemplateToAreaCommand.Execute();
    }
}
