/*
 * Checks a report file name. It must be non-blank, start with a letter or digit, and contain only
 * letters, digits, hyphens and underscores.
 */
using Shared.Common.Entities;

namespace Shared.Common.Validators
{
    public class ReportFileValidator
    {
        public ValidationResult Validate(string name)
        {
            if(string.IsNullOrWhiteSpace(name))
            {
                return ValidationResult.Fail("Nome inválido ou vazio");
            }

            // do not start with underscore

            if(!char.IsLetterOrDigit(name[0]))
            {
                return ValidationResult.Fail("Nome tem que começar com uma letra/numero");
            }

            foreach(var c in name)
            {
                if(!char.IsLetterOrDigit(c) && c != '-' && c != '_')
                {
                    return ValidationResult.Fail("Nome só pode conter letras, números, '-' e '_'");
                }
            }


            return ValidationResult.Success();
        }
    }
}
