namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// Class for a person.
    /// </summary>
    public class Person
    {
        /// <summary>
        /// A person is identified only by its Guid key in Frame.People.
        /// </summary>
        public string Name { get; set; }
    }
}
