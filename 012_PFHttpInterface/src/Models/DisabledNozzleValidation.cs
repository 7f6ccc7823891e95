using FluentValidation;

namespace PFHttpInterface.Models
{
    public class DisabledNozzleValidation : AbstractValidator<DisabledNozzle>
    {
        public DisabledNozzleValidation()
        {
            // Null, empty and blank colors fail; the numeric fields only need to be present, so
            // zero or negative values pass.
            RuleFor(req => req.Color).NotEmpty();
            RuleFor(req => req.Head).NotNull();
            RuleFor(req => req.Array).NotNull();
            RuleFor(req => req.Row).NotNull();
            RuleFor(req => req.Column).NotNull();
        }
    }
}
