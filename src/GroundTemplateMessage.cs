/// <summary>
/// Names the string messages used around ground templates: adding them, pooling, generating,
/// swapping and finding the next set. Each value spells out its constant's name, and as a const it
/// is copied into every caller when compiled.
/// </summary>
public class GroundTemplateMessage
{
    public const string ADD_GROUND_TEMPLATE = "ADD_GROUND_TEMPLATE"; //string GroundTypeKey
    public const string ADD_RANDOM_GROUND_TEMPLATE = "ADD_RANDOM_GROUND_TEMPLATE";
    public const string GROUND_TEMPLATES_POOLED = "GROUND_TEMPLATES_POOLED";

    public const string GENERATE_GROUND_TEMPLATES = "GENERATE_GROUND_TEMPLATES";
    public const string GENERATE_UPDATED_GROUND_TEMPLATES = "GENERATE_UPDATED_GROUND_TEMPLATES";

    public const string SWAP_GROUND_TEMPLATES = "SWAP_GROUND_TEMPLATES";
    public const string GROUND_TEMPLATES_SWAPPED = "GROUND_TEMPLATES_SWAPPED";
    public const string GROUND_TEMPLATE_SWAP_COMPLETE = "GROUND_TEMPLATE_SWAP_COMPLETE";

    public const string FIND_NEXT_GROUND_TEMPLATES = "FIND_NEXT_GROUND_TEMPLATES";
}
