/*
 * An account name paired with a password string.
 */
namespace FENVELOR.Entity
{
    public class StudentPassword
    {
        public string Account { get; set; }
        public string Password { get; set; }
    }
}
