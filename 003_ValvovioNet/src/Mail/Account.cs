namespace Valvovio.Net.Mail
{
    /// <summary>
    /// Base class for accounts
    /// </summary>
    public abstract class Account
    {
        protected Account()
        {

        }
    }
}
