/*
 * Handler shape: a bool result, with a ResponseModel passed out.
 */
using PFHttpInterface.Pipelines;

namespace PFHttpInterface.Modules
{
    public delegate bool HandleRequest<TModel>(TModel model, out ResponseModel s);
}
