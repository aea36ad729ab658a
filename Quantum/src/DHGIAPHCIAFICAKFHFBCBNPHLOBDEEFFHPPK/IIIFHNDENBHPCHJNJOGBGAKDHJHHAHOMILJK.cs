namespace BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN
{
    /// <summary>
    /// The outgoing packet under the name handlers cast a composer to before handing it to a
    /// session or a room to send; the one class behind it is NCLAKK… (ServerPacket).
    /// </summary>
    public interface IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK
    {
    }
}
