using System;

namespace PasswordMaker
{
    // options for making the password of one keyword ("default" holds the defaults)
    public class PasswordOptions
    {
        /// <summary>
        /// The keyword "default" holds the options used for keywords that have none of their own.
        /// </summary>
        public String keyword;
        public String salt;
        public Boolean dontStartWithNumber;
        public Boolean onlyAlphanumeric;
        public Boolean forceNumber;
        public Boolean force2Numbers;
        public int passwordLength;

        /// <summary>
        /// Without a salt, the keyword gets an empty salt.
        /// </summary>
        public PasswordOptions(String keyword, Boolean dontStartWithNumber, Boolean onlyAlphanumeric,
                               Boolean forceNumber, Boolean force2Numbers, int passwordLength)
            : this(keyword, String.Empty, dontStartWithNumber, onlyAlphanumeric, forceNumber, force2Numbers, passwordLength)
        {
        }

        /// <summary>
        /// Values are stored as given, with no range or null checks. Keeping passwordLength within
        /// 6..40 is left to the form.
        /// </summary>
        public PasswordOptions(String keyword, String salt, Boolean dontStartWithNumber, Boolean onlyAlphanumeric,
                               Boolean forceNumber, Boolean force2Numbers, int passwordLength)
        {
            this.keyword = keyword;
            this.salt = salt;
            this.dontStartWithNumber = dontStartWithNumber;
            this.onlyAlphanumeric = onlyAlphanumeric;
            this.forceNumber = forceNumber;
            this.force2Numbers = force2Numbers;
            this.passwordLength = passwordLength;
        }
    }
}
