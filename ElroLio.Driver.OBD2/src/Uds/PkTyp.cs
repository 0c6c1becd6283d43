
/*
 * Marks a UDS packet as a request, which is zero and the default, or as a response.
 */
namespace ElroLio.Driver.OBD2.Uds
{
    public enum PkTyp
    {
        Request = 0,
        Response
    };
}
