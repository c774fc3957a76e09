/*
 * Empty subclass of ModelCoreBase, so it carries only the inherited Id.
 */
namespace Alpata.Model.General
{
    public class ModelCoreLangBase : ModelCoreBase
    {
    }
}
