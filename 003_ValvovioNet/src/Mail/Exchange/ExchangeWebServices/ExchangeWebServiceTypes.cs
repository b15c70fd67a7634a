/*
 * The Exchange Web Services request, response and enum types that ExchangeAccount and
 * ExchangeException use, with only the members they use, named and namespaced as in the EWS
 * schema (messages.xsd and types.xsd).
 */
using System;
using System.Xml.Serialization;

namespace Valvovio.Net.Mail.Exchange.ExchangeWebServices {
    /// <summary>
    /// The two EWS XML namespaces: request and response classes below use Messages and shared data
    /// types use Types. Array items inside Messages classes name Types explicitly, because their
    /// wrapper element sits in Messages.
    /// </summary>
    internal static class Ews {
        public const string Messages = "http://schemas.microsoft.com/exchange/services/2006/messages";
        public const string Types = "http://schemas.microsoft.com/exchange/services/2006/types";
    }

    #region Enums

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum DefaultShapeNamesType { IdOnly, Default, AllProperties }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum BodyTypeResponseType { Best, HTML, Text }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum UnindexedFieldURIType {
        /// <summary>
        /// XmlSerializer reads and writes the XmlEnum text, such as "item:Subject", so these member
        /// names never appear in the XML.
        /// </summary>
        [XmlEnum("folder:DisplayName")] folderDisplayName,
        [XmlEnum("item:ItemId")] itemItemId,
        [XmlEnum("item:Subject")] itemSubject,
        [XmlEnum("item:Body")] itemBody,
        [XmlEnum("item:Attachments")] itemAttachments,
        [XmlEnum("item:DateTimeReceived")] itemDateTimeReceived,
        [XmlEnum("message:From")] messageFrom,
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum DistinguishedFolderIdNameType { inbox, deleteditems, root }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum SortDirectionType { Ascending, Descending }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum ItemQueryTraversalType { Shallow, SoftDeleted, Associated }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum FolderQueryTraversalType { Shallow, Deep, SoftDeleted }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum DisposalType { HardDelete, SoftDelete, MoveToDeletedItems }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum ResponseClassType { Success, Warning, Error }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public enum ResponseCodeType { NoError, ErrorFolderNotFound, ErrorInvalidIdMalformed, ErrorItemNotFound }

    #endregion

    #region Ids and paths

    /// <remarks/>
    [XmlInclude(typeof(FolderIdType)), XmlInclude(typeof(DistinguishedFolderIdType))]
    [Serializable, XmlType(Namespace = Ews.Types)]
    public abstract partial class BaseFolderIdType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class FolderIdType : BaseFolderIdType {
        /// <summary>
        /// Id is an attribute, so a folder id is written as an empty element like &lt;FolderId
        /// Id="..."/&gt;, named by the array that holds it.
        /// </summary>
        [XmlAttribute] public string Id { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class DistinguishedFolderIdType : BaseFolderIdType {
        /// <summary>
        /// Without XmlEnum names the member name itself is the attribute text, so inbox is written
        /// as Id="inbox".
        /// </summary>
        [XmlAttribute] public DistinguishedFolderIdNameType Id { get; set; }
    }

    /// <remarks/>
    [XmlInclude(typeof(ItemIdType)), XmlInclude(typeof(RequestAttachmentIdType)), XmlInclude(typeof(AttachmentIdType))]
    [Serializable, XmlType(Namespace = Ews.Types)]
    public abstract partial class BaseItemIdType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class ItemIdType : BaseItemIdType {
        [XmlAttribute] public string Id { get; set; }
    }

    /// <remarks/>
    [XmlInclude(typeof(AttachmentIdType))]
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class RequestAttachmentIdType : BaseItemIdType {
        /// <summary>
        /// AttachmentIdType derives from this class, so an attachment id read from a response fits
        /// directly into GetAttachmentType.AttachmentIds.
        /// </summary>
        [XmlAttribute] public string Id { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class AttachmentIdType : RequestAttachmentIdType { }

    /// <remarks/>
    [XmlInclude(typeof(PathToUnindexedFieldType))]
    [Serializable, XmlType(Namespace = Ews.Types)]
    public abstract partial class BasePathToElementType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class PathToUnindexedFieldType : BasePathToElementType {
        /// <summary>
        /// FieldURI holds the XmlEnum text of its member, for example FieldURI="message:From".
        /// </summary>
        [XmlAttribute] public UnindexedFieldURIType FieldURI { get; set; }
    }

    #endregion

    #region Shapes, sorting and restrictions

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class ItemResponseShapeType {
        /// <summary>
        /// BaseShape has no Specified flag and is always written, as IdOnly when left unset.
        /// </summary>
        public DefaultShapeNamesType BaseShape { get; set; }
        public BodyTypeResponseType BodyType { get; set; }
        /// <summary>
        /// XmlSerializer writes BodyType only while this is true and sets it to true when BodyType
        /// is read, so a caller must set it to ask for a body format.
        /// </summary>
        [XmlIgnore] public bool BodyTypeSpecified { get; set; }
        /// <summary>
        /// Each path is written as a FieldURI element, so every entry must be a
        /// PathToUnindexedFieldType.
        /// </summary>
        [XmlArrayItem("FieldURI", typeof(PathToUnindexedFieldType), IsNullable = false)]
        public BasePathToElementType[] AdditionalProperties { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class AttachmentResponseShapeType {
        public BodyTypeResponseType BodyType { get; set; }
        /// <summary>
        /// Same pairing as in ItemResponseShapeType: without this flag set, BodyType is left out of
        /// the request.
        /// </summary>
        [XmlIgnore] public bool BodyTypeSpecified { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class FolderResponseShapeType {
        /// <summary>
        /// Always written; IdOnly when left unset.
        /// </summary>
        public DefaultShapeNamesType BaseShape { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class FieldOrderType {
        /// <summary>
        /// The sort field is a FieldURI element directly inside FieldOrder, with the direction as
        /// its Order attribute.
        /// </summary>
        [XmlElement("FieldURI", typeof(PathToUnindexedFieldType))]
        public BasePathToElementType Item { get; set; }
        [XmlAttribute] public SortDirectionType Order { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class RestrictionType {
        /// <summary>
        /// IsEqualTo is the only restriction element mapped, so Item must hold an IsEqualToType.
        /// </summary>
        [XmlElement("IsEqualTo", typeof(IsEqualToType))]
        public SearchExpressionType Item { get; set; }
    }

    /// <remarks/>
    [XmlInclude(typeof(IsEqualToType))]
    [Serializable, XmlType(Namespace = Ews.Types)]
    public abstract partial class SearchExpressionType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public abstract partial class TwoOperandExpressionType : SearchExpressionType {
        /// <summary>
        /// The left operand is a field path written as FieldURI; the right operand,
        /// FieldURIOrConstant, holds either a constant or a second field.
        /// </summary>
        [XmlElement("FieldURI", typeof(PathToUnindexedFieldType))]
        public BasePathToElementType Item { get; set; }
        public FieldURIOrConstantType FieldURIOrConstant { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class IsEqualToType : TwoOperandExpressionType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class FieldURIOrConstantType {
        /// <summary>
        /// The element name picks the type in both directions: Constant maps to ConstantValueType
        /// and FieldURI to PathToUnindexedFieldType, so Item must hold one of these two.
        /// </summary>
        [XmlElement("Constant", typeof(ConstantValueType))]
        [XmlElement("FieldURI", typeof(PathToUnindexedFieldType))]
        public object Item { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class ConstantValueType {
        [XmlAttribute] public string Value { get; set; }
    }

    #endregion

    #region Items, folders and attachments

    /// <remarks/>
    [XmlInclude(typeof(MessageType))]
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class ItemType {
        public ItemIdType ItemId { get; set; }
        public string Subject { get; set; }
        public BodyType Body { get; set; }
        /// <summary>
        /// Only FileAttachment elements map into this array; XmlSerializer skips other child
        /// elements when reading.
        /// </summary>
        [XmlArrayItem("FileAttachment", typeof(FileAttachmentType), IsNullable = false)]
        public AttachmentType[] Attachments { get; set; }
        /// <summary>
        /// As a value type with no Specified flag, DateTimeSent is always written, as
        /// DateTime.MinValue when unset. The reference-type members above are left out when null.
        /// </summary>
        public DateTime DateTimeSent { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class MessageType : ItemType {
        /// <summary>
        /// Each recipient list is a series of Mailbox elements, each holding an EmailAddress child.
        /// </summary>
        [XmlArrayItem("Mailbox", IsNullable = false)] public EmailAddressType[] ToRecipients { get; set; }
        [XmlArrayItem("Mailbox", IsNullable = false)] public EmailAddressType[] CcRecipients { get; set; }
        [XmlArrayItem("Mailbox", IsNullable = false)] public EmailAddressType[] BccRecipients { get; set; }
        /// <summary>
        /// From wraps exactly one Mailbox element, reached through From.Item.EmailAddress.
        /// </summary>
        public SingleRecipientType From { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class BodyType {
        /// <summary>
        /// XmlText makes Value the element's own text rather than a child element.
        /// </summary>
        [XmlText] public string Value { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class SingleRecipientType {
        [XmlElement("Mailbox")] public EmailAddressType Item { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class EmailAddressType {
        public string EmailAddress { get; set; }
    }

    /// <remarks/>
    [XmlInclude(typeof(FileAttachmentType))]
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class AttachmentType {
        public AttachmentIdType AttachmentId { get; set; }
        public string Name { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class FileAttachmentType : AttachmentType {
        /// <summary>
        /// Content is base64 text in the XML and raw bytes in the object.
        /// </summary>
        [XmlElement(DataType = "base64Binary")] public byte[] Content { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class ArrayOfRealItemsType {
        /// <summary>
        /// The element name picks the class: Message becomes MessageType and Item becomes plain
        /// ItemType. The runtime type therefore shows whether message fields such as From are
        /// present.
        /// </summary>
        [XmlElement("Message", typeof(MessageType))]
        [XmlElement("Item", typeof(ItemType))]
        public ItemType[] Items { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class FindItemParentType {
        /// <summary>
        /// Items is the only child mapped, so Item is either an ArrayOfRealItemsType or null when
        /// the element is absent.
        /// </summary>
        [XmlElement("Items", typeof(ArrayOfRealItemsType))]
        public object Item { get; set; }
    }

    /// <remarks/>
    [XmlInclude(typeof(FolderType))]
    [Serializable, XmlType(Namespace = Ews.Types)]
    public abstract partial class BaseFolderType {
        /// <summary>
        /// FolderId is the only folder data mapped; other folder elements in a response are skipped
        /// when read.
        /// </summary>
        public FolderIdType FolderId { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class FolderType : BaseFolderType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Types)]
    public partial class FindFolderParentType {
        /// <summary>
        /// Folder elements of the response become FolderType entries.
        /// </summary>
        [XmlArrayItem("Folder", typeof(FolderType), IsNullable = false)]
        public BaseFolderType[] Folders { get; set; }
    }

    #endregion

    #region Requests

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class FindItemType {
        /// <summary>
        /// XmlSerializer writes elements in declaration order, here ItemShape, SortOrder,
        /// ParentFolderIds, as the EWS FindItem sequence requires, so reordering these properties
        /// reorders the request XML.
        /// </summary>
        public ItemResponseShapeType ItemShape { get; set; }
        /// <summary>
        /// The SortOrder wrapper is in the messages namespace, while each FieldOrder item is in the
        /// types namespace.
        /// </summary>
        [XmlArrayItem("FieldOrder", Namespace = Ews.Types, IsNullable = false)]
        public FieldOrderType[] SortOrder { get; set; }
        /// <summary>
        /// Each entry's runtime type selects its element: FolderIdType writes FolderId and
        /// DistinguishedFolderIdType writes DistinguishedFolderId.
        /// </summary>
        [XmlArrayItem("FolderId", typeof(FolderIdType), Namespace = Ews.Types, IsNullable = false)]
        [XmlArrayItem("DistinguishedFolderId", typeof(DistinguishedFolderIdType), Namespace = Ews.Types, IsNullable = false)]
        public BaseFolderIdType[] ParentFolderIds { get; set; }
        /// <summary>
        /// An attribute on the request element itself, always written and Shallow when left unset.
        /// </summary>
        [XmlAttribute] public ItemQueryTraversalType Traversal { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class FindFolderType {
        public FolderResponseShapeType FolderShape { get; set; }
        /// <summary>
        /// Restriction is written only when set; a null value leaves the element out.
        /// </summary>
        public RestrictionType Restriction { get; set; }
        [XmlArrayItem("FolderId", typeof(FolderIdType), Namespace = Ews.Types, IsNullable = false)]
        [XmlArrayItem("DistinguishedFolderId", typeof(DistinguishedFolderIdType), Namespace = Ews.Types, IsNullable = false)]
        public BaseFolderIdType[] ParentFolderIds { get; set; }
        /// <summary>
        /// Also always written, and Shallow when left unset.
        /// </summary>
        [XmlAttribute] public FolderQueryTraversalType Traversal { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class GetItemType {
        public ItemResponseShapeType ItemShape { get; set; }
        /// <summary>
        /// Only ItemIdType entries are mapped, each written as an ItemId element.
        /// </summary>
        [XmlArrayItem("ItemId", typeof(ItemIdType), Namespace = Ews.Types, IsNullable = false)]
        public BaseItemIdType[] ItemIds { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class GetAttachmentType {
        public AttachmentResponseShapeType AttachmentShape { get; set; }
        /// <summary>
        /// No item type is named, so entries are AttachmentId elements of RequestAttachmentIdType;
        /// an AttachmentIdType entry also gets an xsi:type attribute through the XmlInclude on its
        /// base.
        /// </summary>
        [XmlArrayItem("AttachmentId", Namespace = Ews.Types, IsNullable = false)]
        public RequestAttachmentIdType[] AttachmentIds { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class DeleteItemType {
        [XmlArrayItem("ItemId", typeof(ItemIdType), Namespace = Ews.Types, IsNullable = false)]
        public BaseItemIdType[] ItemIds { get; set; }
        /// <summary>
        /// Always written as an attribute; HardDelete, the first member, when left unset.
        /// </summary>
        [XmlAttribute] public DisposalType DeleteType { get; set; }
    }

    #endregion

    #region Responses

    /// <remarks/>
    [XmlInclude(typeof(FindItemResponseMessageType)), XmlInclude(typeof(FindFolderResponseMessageType))]
    [XmlInclude(typeof(ItemInfoResponseMessageType)), XmlInclude(typeof(AttachmentInfoResponseMessageType))]
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class ResponseMessageType {
        /// <summary>
        /// Each response message carries one status: ResponseClass says success, warning or error,
        /// and ResponseCode gives the reason. MessageText is null when the response carries none.
        /// </summary>
        public string MessageText { get; set; }
        /// <summary>
        /// Reading a ResponseCode other than the four names listed in ResponseCodeType makes
        /// deserialization throw, since XmlSerializer accepts only known enum names.
        /// </summary>
        public ResponseCodeType ResponseCode { get; set; }
        [XmlAttribute] public ResponseClassType ResponseClass { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class FindItemResponseMessageType : ResponseMessageType {
        /// <summary>
        /// The found items sit under RootFolder.Item as an ArrayOfRealItemsType.
        /// </summary>
        public FindItemParentType RootFolder { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class FindFolderResponseMessageType : ResponseMessageType {
        /// <summary>
        /// Found folders are in RootFolder.Folders.
        /// </summary>
        public FindFolderParentType RootFolder { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class ItemInfoResponseMessageType : ResponseMessageType {
        public ArrayOfRealItemsType Items { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class AttachmentInfoResponseMessageType : ResponseMessageType {
        /// <summary>
        /// Only FileAttachment elements are read into Attachments.
        /// </summary>
        [XmlArrayItem("FileAttachment", typeof(FileAttachmentType), Namespace = Ews.Types, IsNullable = false)]
        public AttachmentType[] Attachments { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class ArrayOfResponseMessagesType {
        /// <summary>
        /// Each response message's element name selects its class. DeleteItemResponseMessage has no
        /// data beyond the status, so it maps to the base ResponseMessageType.
        /// </summary>
        [XmlElement("FindItemResponseMessage", typeof(FindItemResponseMessageType))]
        [XmlElement("FindFolderResponseMessage", typeof(FindFolderResponseMessageType))]
        [XmlElement("GetItemResponseMessage", typeof(ItemInfoResponseMessageType))]
        [XmlElement("GetAttachmentResponseMessage", typeof(AttachmentInfoResponseMessageType))]
        [XmlElement("DeleteItemResponseMessage", typeof(ResponseMessageType))]
        public ResponseMessageType[] Items { get; set; }
    }

    /// <remarks/>
    [XmlInclude(typeof(FindItemResponseType)), XmlInclude(typeof(FindFolderResponseType)), XmlInclude(typeof(GetItemResponseType))]
    [XmlInclude(typeof(GetAttachmentResponseType)), XmlInclude(typeof(DeleteItemResponseType))]
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class BaseResponseMessageType {
        /// <summary>
        /// None of the response types below adds members, so every operation's messages are read
        /// the same way through ResponseMessages.Items.
        /// </summary>
        public ArrayOfResponseMessagesType ResponseMessages { get; set; }
    }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class FindItemResponseType : BaseResponseMessageType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class FindFolderResponseType : BaseResponseMessageType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class GetItemResponseType : BaseResponseMessageType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class GetAttachmentResponseType : BaseResponseMessageType { }

    /// <remarks/>
    [Serializable, XmlType(Namespace = Ews.Messages)]
    public partial class DeleteItemResponseType : BaseResponseMessageType { }

    #endregion
}
