using FluentValidation;

namespace PFHttpInterface.Models
{
    public class Info
    {
        public string LanguageCode { get; set; }
        public class InfoValidation : AbstractValidator<Info>
        {
            public InfoValidation()
            {
                // A null, empty or blank language code fails validation.
                RuleFor(req => req.LanguageCode).NotEmpty();
            }
        }
    }
}
