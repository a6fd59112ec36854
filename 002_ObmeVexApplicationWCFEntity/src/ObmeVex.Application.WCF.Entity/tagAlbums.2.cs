namespace ObmeVex.Application.WCF.Entity {
    public class tagAlbums {
        public string tagId { get; set; }
        public string tagItemId { get; set; }
    }
}
