/*
 * Wraps an Exchange Web Services SOAP binding to list, read and delete items in one mailbox. The
 * constructor sets credentials, endpoint and a cookie container on the binding. Every later
 * request goes through that same binding until Dispose releases it. Listing runs CheckItems, which
 * uses the inbox or a folder found by display name, asks FindItem for item ids sorted oldest
 * first, and stores them in _itemInfo for InboxMessages and FolderMessages to yield.
 * GetMailMessage fetches one item by id, copies sender, recipients and body into an
 * ExchangeMailMessage, and downloads file attachments into temporary streams, while DeleteItem and
 * DeleteItems remove items by id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;

using Valvovio.IO;
using Valvovio.Net.Mail.Exchange.Exceptions;
using Valvovio.Net.Mail.Exchange.ExchangeWebServices;

namespace Valvovio.Net.Mail.Exchange {
    public class ExchangeAccount : Account, IDisposable {
        /// <summary>
        /// Ids from the last listing query, of the folder _itemFolder names (null: the inbox). It
        /// stays null until CheckItems first runs, and the listing members query the server when
        /// it is null or of another folder.
        /// </summary>
        private List<ExchangeItemInfo> _itemInfo;
        private string _itemFolder;
        private ExchangeServiceBinding _exchangeServiceBinding;
        private bool _disposed;

        public ExchangeAccount(string user, string password, string domain, string url) : this(user, password, domain, new Uri(url)) { }

        public ExchangeAccount(string user, string password, string domain, Uri uri) {
            _exchangeServiceBinding = new ExchangeServiceBinding();
            _exchangeServiceBinding.Credentials = new NetworkCredential(user, password, domain);
            _exchangeServiceBinding.Url = uri.ToString();
            // The cookie container lets the binding keep cookies set by the server across calls
            // made on this account.
            _exchangeServiceBinding.CookieContainer = new CookieContainer();
        }

        private int CheckItems() {
            return CheckItems(null);
        }

        private int CheckItems(string folderName) {
            // A fresh list is made on every call, so it holds only the items this query returns.
            _itemInfo = new List<ExchangeItemInfo>();
            _itemFolder = folderName;

            var folder = default(FolderIdType);
            // A null name means the inbox. A name that matches no folder throws instead of falling
            // back to the inbox.
            if (folderName != null) {
                folder = FindFolder(folderName);

                if (folder == null) {
                    throw new ExchangeException(string.Format("Folder '{0}' not found.", folderName));
                }
            }

            var fit = new FindItemType();

            var itemResponseShapeType = new ItemResponseShapeType();
            // The default shape is used, and the item id is requested explicitly because the id is
            // the only field kept from each result.
            itemResponseShapeType.BaseShape = DefaultShapeNamesType.Default;
            var pathToUnindexedFieldType = new PathToUnindexedFieldType();
            pathToUnindexedFieldType.FieldURI = UnindexedFieldURIType.itemItemId;
            itemResponseShapeType.AdditionalProperties = new PathToUnindexedFieldType[] { pathToUnindexedFieldType };

            fit.ItemShape = itemResponseShapeType;

            if (folder == null) {
                fit.ParentFolderIds = new[] { new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.inbox } };
            }
            else {
                fit.ParentFolderIds = new[] { new FolderIdType { Id = folder.Id } };
            }

            // Sorting ascending by received time puts the oldest message first in the listing.
            fit.SortOrder = new[] {
                    new FieldOrderType {
                        Item = new PathToUnindexedFieldType {
                            FieldURI = UnindexedFieldURIType.itemDateTimeReceived,
                        },
                        Order = SortDirectionType.Ascending
                    }
                };
            // Shallow traversal lists only items directly in the folder, not items in its
            // subfolders.
            fit.Traversal = ItemQueryTraversalType.Shallow;

            var firit = _exchangeServiceBinding.FindItem(fit);
            // Only the first response message is read, since the request names a single parent
            // folder. If that message is not a FindItemResponseMessageType, the method returns 0
            // without throwing.
            var rmt = firit.ResponseMessages.Items[0] as FindItemResponseMessageType;

            if (rmt != null) {
                if (rmt.ResponseClass == ResponseClassType.Success) {
                    var items = rmt.RootFolder.Item as ArrayOfRealItemsType;
                    if (items != null && items.Items != null) {
                        foreach (var itemType in items.Items) {
                            var eit = ExchangeItemType.Unhandled;

                            // This is an exact type test, so subclasses of MessageType are
                            // recorded as Unhandled. Such items are still listed and are not
                            // dropped.
                            if (itemType.GetType() == typeof(MessageType)) {
                                eit = ExchangeItemType.Mail;
                            }

                            _itemInfo.Add(new ExchangeItemInfo(itemType.ItemId.Id, eit));
                        }
                    }
                }
                else {
                    throw new ExchangeException(rmt);
                }
            }

            return _itemInfo.Count;
        }

        /// <summary>
        /// Fetches the content of every given attachment in one GetAttachment request and copies
        /// each file attachment into a TempFileStream; attachments that are not FileAttachmentType
        /// are skipped. If the call itself throws, the exception reaches the caller, and an error
        /// response message throws ExchangeException. The array must be non-null.
        /// </summary>
        private Collection<ExchangeAttachment> GetAttachments(AttachmentType[] attachments) {
            var ret = new Collection<ExchangeAttachment>();

            var git = new GetAttachmentType();
            var attachmentResponseShapeType = new AttachmentResponseShapeType();
            attachmentResponseShapeType.BodyType = BodyTypeResponseType.Text;
            attachmentResponseShapeType.BodyTypeSpecified = true;
            git.AttachmentShape = attachmentResponseShapeType;

            var requestAttachmentIdTypes = new RequestAttachmentIdType[attachments.Length];
            for (var i = 0; i < attachments.Length; i++) {
                requestAttachmentIdTypes[i] = attachments[i].AttachmentId;
            }
            git.AttachmentIds = requestAttachmentIdTypes;

            var girt = _exchangeServiceBinding.GetAttachment(git);

            if (girt != null) {
                var responses = girt.ResponseMessages.Items;
                foreach (var response in responses) {
                    if (response.ResponseClass == ResponseClassType.Success) {
                        var attachmentInfo = response as AttachmentInfoResponseMessageType;

                        foreach (var att in attachmentInfo.Attachments) {
                            var afat = att as FileAttachmentType;
                            if (afat != null) {
                                var content = new TempFileStream();
                                // The attachment content arrives as an in-memory byte array and is
                                // written to the stream in a single call.
                                content.Write(afat.Content, 0, afat.Content.Length);
                                ret.Add(new ExchangeFileAttachment(att.Name, content));
                            }
                        }
                    }
                    else {
                        throw new ExchangeException(response);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Requests one item by id with its body in the best available format, plus sender, subject
        /// and attachment list. On success it returns the first item of the first response message.
        /// Otherwise it throws ExchangeException built from that response.
        /// </summary>
        private ItemType GetItem(string itemID) {
            var git = new GetItemType();
            var irst = new ItemResponseShapeType();
            irst.BodyType = BodyTypeResponseType.Best;
            irst.BodyTypeSpecified = true;
            irst.BaseShape = DefaultShapeNamesType.Default;
            irst.AdditionalProperties = new[] {
                new PathToUnindexedFieldType {
                    FieldURI = UnindexedFieldURIType.messageFrom
                },
                new PathToUnindexedFieldType {
                    FieldURI = UnindexedFieldURIType.itemSubject
                },
                new PathToUnindexedFieldType {
                    FieldURI = UnindexedFieldURIType.itemBody
                },
                new PathToUnindexedFieldType {
                    FieldURI = UnindexedFieldURIType.itemAttachments
                }
            };
            git.ItemShape = irst;
            git.ItemIds = new[] {
                    new ItemIdType {
                        Id = itemID
                    }
                };
            var response = _exchangeServiceBinding.GetItem(git);
            var rmt = response.ResponseMessages.Items[0];

            if (rmt.ResponseClass == ResponseClassType.Success) {
                // Success is assumed to come as an ItemInfoResponseMessageType holding at least
                // one item.
                return ((ItemInfoResponseMessageType)rmt).Items.Items[0];
            }
            throw new ExchangeException(rmt);
        }

        /// <summary>
        /// Searches the whole folder tree under the mailbox root (deep traversal) for a folder
        /// whose display name equals folderName and returns the first match's id. When several
        /// folders share the name, the one the server lists first wins. Returns null when no folder
        /// is returned, and throws ExchangeException on an error response.
        /// </summary>
        private FolderIdType FindFolder(string folderName) {
            var ff = new FindFolderType();
            ff.Traversal = FolderQueryTraversalType.Deep;

            var frst = new FolderResponseShapeType();
            frst.BaseShape = DefaultShapeNamesType.Default;
            ff.FolderShape = frst;

            ff.ParentFolderIds = new[] {
                    new DistinguishedFolderIdType {
                        Id = DistinguishedFolderIdNameType.root
                    }
                };

            //build search restriction
            var pfut = new PathToUnindexedFieldType();
            // The restriction reads DisplayName == folderName, built as IsEqualTo over the
            // display-name field and a constant value.
            pfut.FieldURI = UnindexedFieldURIType.folderDisplayName;
            var cvt = new ConstantValueType();
            cvt.Value = folderName;

            var fuct = new FieldURIOrConstantType();
            fuct.Item = cvt;

            var ieqt = new IsEqualToType();
            ieqt.Item = pfut;
            ieqt.FieldURIOrConstant = fuct;

            var rt = new RestrictionType();
            rt.Item = ieqt;

            ff.Restriction = rt;

            var response = _exchangeServiceBinding.FindFolder(ff);
            foreach (var rmt in response.ResponseMessages.Items) {
                if (rmt.ResponseClass == ResponseClassType.Success) {
                    var ffrmt = (FindFolderResponseMessageType)rmt;
                    foreach (var folder in ffrmt.RootFolder.Folders) {
                        return folder.FolderId;
                    }
                }
                else {
                    throw new ExchangeException(rmt);
                }
            }

            return null;
        }

        /// <summary>
        /// A null id is ignored without a server call. Otherwise the single id is wrapped in a
        /// collection and handed to DeleteItems.
        /// </summary>
        public void DeleteItem(string itemId, bool hardDelete) {
            if (itemId == null) {
                return;
            }
            var ids = new Collection<string>();

            ids.Add(itemId);
            DeleteItems(ids, hardDelete);
        }

        /// <summary>
        /// Deletes all the ids in one request, and an empty collection returns without contacting
        /// the server. With hardDelete the items are removed permanently; otherwise they are moved
        /// to Deleted Items. Only responses of class Error throw ExchangeException, so Warning
        /// responses pass silently.
        /// </summary>
        public void DeleteItems(Collection<string> itemIds, bool hardDelete) {
            if (itemIds.Count == 0) {
                return;
            }

            var dit = new DeleteItemType();
            var itids = new ItemIdType[itemIds.Count];

            for (var i = 0; i < itemIds.Count; i++) {
                itids[i] = new ItemIdType();
                itids[i].Id = itemIds[i];
            }

            dit.ItemIds = itids;
            dit.DeleteType = hardDelete ? DisposalType.HardDelete : DisposalType.MoveToDeletedItems;

            var dirt = _exchangeServiceBinding.DeleteItem(dit);

            foreach (ResponseMessageType responseMessages in dirt.ResponseMessages.Items) {
                if (responseMessages.ResponseClass == ResponseClassType.Error) {
                    throw new ExchangeException(responseMessages);
                }
            }
        }

        /// <summary>
        /// Fetches the item through GetItem and throws ExchangeException unless its runtime type is
        /// exactly MessageType. The sent time is converted to local time. Null To, Cc and Bcc lists
        /// are skipped. Attachments are downloaded only when the item lists at least one; otherwise
        /// the Attachments property is not assigned here.
        /// </summary>
        public ExchangeMailMessage GetMailMessage(string itemId) {
            var retItem = GetItem(itemId);

            if (retItem.GetType() == typeof(MessageType)) {
                var message = (MessageType)retItem;
                var mailMessage = new ExchangeMailMessage(message.ItemId.Id, message.DateTimeSent.ToLocalTime(), message.From.Item.EmailAddress, message.Subject, message.Body.Value);

                if (message.ToRecipients != null) {
                    foreach (var to in message.ToRecipients) {
                        mailMessage.ToRecipients.Add(to.EmailAddress);
                    }
                }

                if (message.CcRecipients != null) {
                    foreach (var cc in message.CcRecipients) {
                        mailMessage.CcRecipients.Add(cc.EmailAddress);
                    }
                }

                if (message.BccRecipients != null) {
                    foreach (var bcc in message.BccRecipients) {
                        mailMessage.BccRecipients.Add(bcc.EmailAddress);
                    }
                }

                if (message.Attachments != null && message.Attachments.Length > 0) {
                    mailMessage.Attachments = GetAttachments(message.Attachments);
                }

                return mailMessage;
            }
            throw new ExchangeException(string.Format("Item type was '{0}'. MessageType expected.", retItem.GetType().ToString()));
        }

        /// <summary>
        /// Because this is an iterator, the inbox query runs when enumeration starts, not when the
        /// property is read. Later enumerations yield the stored list without contacting the
        /// server, unless another folder was listed in between.
        /// </summary>
        public IEnumerable<ExchangeItemInfo> InboxMessages {
            get {
                if (_itemInfo == null || _itemFolder != null) {
                    CheckItems();
                }

                foreach (var eii in _itemInfo) {
                    yield return eii;
                }
            }
        }

        /// <summary>
        /// Also lazy: a missing folder raises ExchangeException on the first MoveNext, not at the
        /// call itself.
        /// </summary>
        public IEnumerable<ExchangeItemInfo> FolderMessages(string folderName) {
            if (_itemInfo == null || _itemFolder != folderName) {
                CheckItems(folderName);
            }

            foreach (var eii in _itemInfo) {
                yield return eii;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// The _disposed flag makes repeated calls no-ops, so the binding is disposed at most once.
        /// </summary>
        protected virtual void Dispose(bool disposeManaged) {
            if (!_disposed) {
                _exchangeServiceBinding.Dispose();
                _disposed = true;
            }
        }

        public void Dispose() {
            Dispose(true);
            // Suppressing finalization keeps the finalizer from running again after an explicit
            // Dispose.
            GC.SuppressFinalize(this);
        }

        ~ExchangeAccount() {
            Dispose(false);
        }

        #endregion
    }
}
