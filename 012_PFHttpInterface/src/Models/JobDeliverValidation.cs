using FluentValidation;
namespace PFHttpInterface.Models
{
    public class JobDeliverValidation : AbstractValidator<JobDeliver>
    {
        public JobDeliverValidation()
        {
            // Only presence is checked: zero or negative sizes and passes, an empty Channels array
            // and a Point at 0,0 all pass.
            RuleFor(req => req.JobGUID).NotEmpty();
            RuleFor(req => req.StatusHook).NotEmpty();
            RuleFor(req => req.StartPosition).NotNull();
            RuleFor(req => req.Width).NotNull();
            RuleFor(req => req.Height).NotNull();
            RuleFor(req => req.Resolution).NotNull();
            RuleFor(req => req.Channels).NotNull();
            RuleFor(req => req.ColorDeep).NotNull();
            RuleFor(req => req.BytesPerLine).NotNull();
            RuleFor(req => req.BiDirectional).NotNull();
            RuleFor(req => req.Passes).NotNull();
        }
    }
}
