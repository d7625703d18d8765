namespace DalraRio.Library

{
    /// <summary>
    /// Tipo de dato de un <see cref="CommonParam"/>
    /// </summary>
    public enum CommonTypes
    {
    }

}
