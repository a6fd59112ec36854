/*
 * Two classes that pair a tag id with a tag item id, one in Pascal case and one in camel case.
 */
namespace ObmeVex.Application.WCF.Entity
{
    public class TagAlbums
    {
        public string TagId { get; set; }
        public string TagItemId{ get; set; }
    }

    public class tagAlbums {
        public string tagId { get; set; }
        public string tagItemId { get; set; }
    }
}
