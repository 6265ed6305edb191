/*
 * Converts shop, bullet, state, sync and technology messages to and from the protocol buffers wire
 * format using protobuf-net's low-level ProtoReader and ProtoWriter. Each Write method emits a
 * message's fields in ascending field-number order, and each Read method loops over field headers
 * until the current message or sub-item ends. Nested messages are framed with StartSubItem and
 * EndSubItem around a recursive call to the matching overload, so a Shop holds ShopDic entries,
 * which hold Shop_Page entries, which hold ShopThing entries. Any field number a Read method does
 * not recognise is stored as extension data on the instance, and every Write method appends that
 * stored data back after its known fields, so unknown fields survive a read-then-write cycle.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializerse: ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Reads a Shop from the reader's current position, reusing the passed instance when it is
	/// non-null and creating one on first need otherwise. Field 1 holds repeated, length-delimited
	/// ShopDic messages; every other field number is handed to the extension-data store.
	/// </summary>
	private static Proto.Shop Read(Proto.Shop instance, ProtoBuf.ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 when the message or enclosing sub-item has no more bytes,
		// which ends the loop; a positive value is the field number of the next entry.
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				// The instance is created only when the first field is seen, and the new object is
				// registered with the reader through NoteObject before any of its fields are
				// filled in.
				if (instance == null) {
					global::Proto.Shop created;
					instance = (created = new global::Proto.Shop());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				// Keeps the raw bytes of the unrecognised field on the instance so a later Write
				// can emit them again unchanged.
				reader.AppendExtensionData(instance);
			} else {
				if (instance == null) {
					global::Proto.Shop created;
					instance = (created = new global::Proto.Shop());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				List<global::Proto.ShopDic> list = instance.ShopMap;
				if (list == null) {
					list = new List<global::Proto.ShopDic>();
				}
				// The field number is captured so the loop below can keep consuming entries only
				// while the next header repeats this same number.
				int fieldNumber = reader.FieldNumber;
				// A repeated message field arrives as one length-delimited entry per element;
				// TryReadFieldHeader consumes the next header only if it matches, so a run of
				// consecutive field-1 entries is read in a single pass without returning to the
				// outer loop.
				do {
					List<global::Proto.ShopDic> target = list;
					// StartSubItem limits the reader to the length prefix of this element, so the
					// nested Read sees its end of data at the element boundary; EndSubItem must
					// follow to restore the outer limit.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					global::Proto.ShopDic item = ProtobufSerializerse.Read((global::Proto.ShopDic)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		// With no fields in the input (for example a zero-length sub-item), the loop never runs
		// and this step still yields a fresh default object rather than null.
		if (instance == null) {
			global::Proto.Shop created;
			instance = (created = new global::Proto.Shop());
			ProtoBuf.ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}
	/// <summary>
	/// Writes a Shop_Page as one length-delimited field-1 entry per ShopThing in the page list, in
	/// list order. A null list writes nothing for that field, and an empty list likewise produces
	/// no entries.
	/// </summary>
	private static void Write(Proto.Shop_Page instance, ProtoBuf.ProtoWriter writer) {
		// Only the exact Shop_Page type is accepted; a derived type throws through
		// ThrowUnexpectedSubtype. Because GetType is called on the instance, a null argument
		// throws NullReferenceException, so callers must pass an object.
		if (!object.ReferenceEquals(instance.GetType(), typeof(global::Proto.Shop_Page))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.Shop_Page), instance.GetType());
		}
		List<global::Proto.ShopThing> page = instance.page;
		if (page != null) {
			List<global::Proto.ShopThing>.Enumerator enumerator = page.GetEnumerator();
			while (enumerator.MoveNext()) {
				global::Proto.ShopThing current = enumerator.Current;
				// The header packs the field number and wire type into one varint: (1 << 3) | 2
				// gives 10, written as the single byte 0x0A, where wire type 2 marks a
				// length-prefixed payload.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				// StartSubItem reserves room for the length prefix, and EndSubItem fills it in
				// once the nested Write has produced the ShopThing's bytes.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				ProtobufSerializerse.Write(current, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Extension data captured during an earlier Read is written after the known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads a Shop_Page by the same scheme as the Shop reader: field 1 is a run of
	/// length-delimited ShopThing messages, each parsed by a recursive Read inside its own
	/// sub-item, and any other field is kept as extension data.
	/// </summary>
	private static global::Proto.Shop_Page Read(Proto.Shop_Page instance, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (instance == null) {
					global::Proto.Shop_Page created;
					instance = (created = new global::Proto.Shop_Page());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData(instance);
			} else {
				if (instance == null) {
					global::Proto.Shop_Page created;
					instance = (created = new global::Proto.Shop_Page());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				List<global::Proto.ShopThing> list = instance.page;
				if (list == null) {
					list = new List<global::Proto.ShopThing>();
				}
				int fieldNumber = reader.FieldNumber;
				do {
					List<global::Proto.ShopThing> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read create a fresh ShopThing for every
					// element instead of merging into an earlier one.
					global::Proto.ShopThing item = ProtobufSerializerse.Read((global::Proto.ShopThing)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (instance == null) {
			global::Proto.Shop_Page created;
			instance = (created = new global::Proto.Shop_Page());
			ProtoBuf.ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}
	/// <summary>
	/// Writes a ShopDic as two repeated fields: every ShopKey integer as its own unpacked varint
	/// entry under field 1, then every Shop_Page under field 2. The two lists are written
	/// independently, and this method does not compare their lengths.
	/// </summary>
	private static void Write(Proto.ShopDic instance, ProtoBuf.ProtoWriter writer) {
		if (!object.ReferenceEquals(instance.GetType(), typeof(global::Proto.ShopDic))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.ShopDic), instance.GetType());
		}
		List<int> shopKey = instance.ShopKey;
		if (shopKey != null) {
			List<int>.Enumerator enumerator = shopKey.GetEnumerator();
			while (enumerator.MoveNext()) {
				int current = enumerator.Current;
				// Each key gets its own header, (1 << 3) | 0 = 8, followed by the varint value; a
				// key of 300, for example, is encoded as the bytes 0xAC 0x02.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(current, writer);
			}
		}
		// The Shop_Page values are written only after every key, so on the wire all field-1
		// entries precede all field-2 entries.
		List<global::Proto.Shop_Page> shopValue = instance.ShopValue;
		if (shopValue != null) {
			List<global::Proto.Shop_Page>.Enumerator enumerator2 = shopValue.GetEnumerator();
			while (enumerator2.MoveNext()) {
				global::Proto.Shop_Page current2 = enumerator2.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
				ProtobufSerializerse.Write(current2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads a ShopDic. Field 2 collects Shop_Page sub-messages; field 1 collects integers and
	/// accepts both the packed and the unpacked encodings; any other field number becomes extension
	/// data.
	/// </summary>
	private static global::Proto.ShopDic Read(Proto.ShopDic instance, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (instance == null) {
						global::Proto.ShopDic created;
						instance = (created = new global::Proto.ShopDic());
						ProtoBuf.ProtoReader.NoteObject(created, reader);
					}
					reader.AppendExtensionData(instance);
				} else {
					if (instance == null) {
						global::Proto.ShopDic created;
						instance = (created = new global::Proto.ShopDic());
						ProtoBuf.ProtoReader.NoteObject(created, reader);
					}
					List<global::Proto.Shop_Page> list = instance.ShopValue;
					if (list == null) {
						list = new List<global::Proto.Shop_Page>();
					}
					int fieldNumber = reader.FieldNumber;
					do {
						List<global::Proto.Shop_Page> target = list;
						// Each page element is bounded by its own sub-item, so the nested Read
						// stops at the element's length rather than at the end of the ShopDic.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						global::Proto.Shop_Page item = ProtobufSerializerse.Read((global::Proto.Shop_Page)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			} else {
				if (instance == null) {
					global::Proto.ShopDic created;
					instance = (created = new global::Proto.ShopDic());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				List<int> list2 = instance.ShopKey;
				if (list2 == null) {
					list2 = new List<int>();
				}
				// A field-1 header with wire type String means the integers arrive packed: one
				// length prefix followed by back-to-back varints. For example, keys 1, 2 and 3
				// arrive as 0x0A 0x03 0x01 0x02 0x03, and the loop reads varints until that
				// three-byte payload is used up.
				if (reader.WireType == ProtoBuf.WireType.String) {
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
						list2.Add(reader.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token2, reader);
				} else {
					// Otherwise each integer carries its own field-1 varint header, and the run is
					// consumed while the headers keep repeating field 1.
					int fieldNumber2 = reader.FieldNumber;
					do {
						list2.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
				}
			}
		}
		if (instance == null) {
			global::Proto.ShopDic created;
			instance = (created = new global::Proto.ShopDic());
			ProtoBuf.ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}
	/// <summary>
	/// Writes a ShopThing's scalar fields 1 to 7, skipping each value that equals its default so an
	/// all-default ShopThing produces only whatever extension data it carries.
	/// </summary>
	private static void Write(Proto.ShopThing instance, ProtoBuf.ProtoWriter writer) {
		if (!object.ReferenceEquals(instance.GetType(), typeof(global::Proto.ShopThing))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.ShopThing), instance.GetType());
		}
		string id = instance.ID;
		// The ID string is written only when it is non-null and non-empty; both a null and an
		// empty ID produce no bytes, so both read back as an absent field.
		if (id != null && (id == null || id.Length != 0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(id, writer);
		}
		int kind = instance.Kind;
		// Integer fields are omitted at 0: a Kind of 0 writes nothing, while a Kind of 5 writes
		// the header byte (2 << 3) | 0 = 0x10 followed by 0x05.
		if (kind != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(kind, writer);
		}
		int probability = instance.Probability;
		if (probability != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(probability, writer);
		}
		int num = instance.Num;
		if (num != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		}
		int price = instance.Price;
		if (price != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(price, writer);
		}
		int page = instance.Page;
		if (page != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(page, writer);
		}
		// The byte array is written whenever it is non-null, even when its length is 0; in that
		// case the field appears on the wire with a zero length.
		byte[] value = instance.Value;
		if (value != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteBytes(value, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads a ShopThing, dispatching on field numbers 1 to 7 through nested comparisons and
	/// storing anything else as extension data. An integer field that appears more than once keeps
	/// the last value read.
	/// </summary>
	private static global::Proto.ShopThing Read(Proto.ShopThing instance, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (num != 4) {
							if (num != 5) {
								if (num != 6) {
									if (num != 7) {
										if (instance == null) {
											global::Proto.ShopThing created;
											instance = (created = new global::Proto.ShopThing());
											ProtoBuf.ProtoReader.NoteObject(created, reader);
										}
										reader.AppendExtensionData(instance);
									} else {
										if (instance == null) {
											global::Proto.ShopThing created;
											instance = (created = new global::Proto.ShopThing());
											ProtoBuf.ProtoReader.NoteObject(created, reader);
										}
										// The current Value array is handed to AppendBytes
										// together with the reader, and the property is assigned
										// only when a non-null array comes back.
										byte[] array = ProtoBuf.ProtoReader.AppendBytes(instance.Value, reader);
										if (array != null) {
											instance.Value = array;
										}
									}
								} else {
									if (instance == null) {
										global::Proto.ShopThing created;
										instance = (created = new global::Proto.ShopThing());
										ProtoBuf.ProtoReader.NoteObject(created, reader);
									}
									instance.Page = reader.ReadInt32();
								}
							} else {
								if (instance == null) {
									global::Proto.ShopThing created;
									instance = (created = new global::Proto.ShopThing());
									ProtoBuf.ProtoReader.NoteObject(created, reader);
								}
								instance.Price = reader.ReadInt32();
							}
						} else {
							if (instance == null) {
								global::Proto.ShopThing created;
								instance = (created = new global::Proto.ShopThing());
								ProtoBuf.ProtoReader.NoteObject(created, reader);
							}
							instance.Num = reader.ReadInt32();
						}
					} else {
						if (instance == null) {
							global::Proto.ShopThing created;
							instance = (created = new global::Proto.ShopThing());
							ProtoBuf.ProtoReader.NoteObject(created, reader);
						}
						instance.Probability = reader.ReadInt32();
					}
				} else {
					if (instance == null) {
						global::Proto.ShopThing created;
						instance = (created = new global::Proto.ShopThing());
						ProtoBuf.ProtoReader.NoteObject(created, reader);
					}
					instance.Kind = reader.ReadInt32();
				}
			} else {
				if (instance == null) {
					global::Proto.ShopThing created;
					instance = (created = new global::Proto.ShopThing());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				// The property is assigned only when ReadString returns non-null, so an earlier ID
				// is not cleared by a null result.
				string text = reader.ReadString();
				if (text != null) {
					instance.ID = text;
				}
			}
		}
		if (instance == null) {
			global::Proto.ShopThing created;
			instance = (created = new global::Proto.ShopThing());
			ProtoBuf.ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}
	/// <summary>
	/// Writes a SimpleBulletInfo in field order 1 to 10. Integers are skipped at 0, bools only when
	/// false, and the byte array and the nested FirePos, Velocity, Level and TimeLine messages only
	/// when null, each nested message inside its own length-delimited sub-item.
	/// </summary>
	private static void Write(Proto.SimpleBulletInfo instance, ProtoBuf.ProtoWriter writer) {
		if (!object.ReferenceEquals(instance.GetType(), typeof(global::Proto.SimpleBulletInfo))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.SimpleBulletInfo), instance.GetType());
		}
		int id = instance.ID;
		if (id != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		}
		int type = instance.Type;
		if (type != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(type, writer);
		}
		byte[] start = instance.Start;
		if (start != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteBytes(start, writer);
		}
		// Nested messages recurse into the Write overload for their own type, between StartSubItem
		// and EndSubItem, which back-fill the length prefix.
		global::Proto.Vec2_x100 firePos = instance.FirePos;
		if (firePos != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(firePos, writer);
			ProtobufSerializerse.Write(firePos, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::Proto.Vel_x100 velocity = instance.Velocity;
		if (velocity != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(velocity, writer);
			ProtobufSerializerse.Write(velocity, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
		}
		// A bool is written only when true, as header (6 << 3) | 0 = 0x30 followed by the varint
		// 1; false writes nothing and reads back as the default.
		bool skilled = instance.Skilled;
		if (skilled) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(skilled, writer);
		}
		global::Proto.NullInt level = instance.Level;
		if (level != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(level, writer);
			ProtobufSerializerse.Write(level, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
		}
		bool sourceLeft = instance.SourceLeft;
		if (sourceLeft) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(sourceLeft, writer);
		}
		global::Proto.BulletTimeLine timeLine = instance.TimeLine;
		if (timeLine != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(timeLine, writer);
			ProtobufSerializerse.Write(timeLine, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
		}
		bool specialEff = instance.SpecialEff;
		if (specialEff) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(specialEff, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads a SimpleBulletInfo by dispatching on field numbers 1 to 10; unrecognised fields go to
	/// extension data. Nested message fields merge into the object the instance already holds
	/// rather than always replacing it.
	/// </summary>
	private static global::Proto.SimpleBulletInfo Read(Proto.SimpleBulletInfo instance, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					byte[] bytes;
					if (num != 3) {
						global::Proto.Vec2_x100 firePos;
						if (num != 4) {
							global::Proto.Vel_x100 velocity;
							if (num != 5) {
								if (num != 6) {
									global::Proto.NullInt level;
									if (num != 7) {
										if (num != 8) {
											global::Proto.BulletTimeLine timeLine;
											if (num != 9) {
												if (num != 10) {
													if (instance == null) {
														global::Proto.SimpleBulletInfo created;
														instance = (created = new global::Proto.SimpleBulletInfo());
														ProtoBuf.ProtoReader.NoteObject(created, reader);
													}
													reader.AppendExtensionData(instance);
												} else {
													if (instance == null) {
														global::Proto.SimpleBulletInfo created;
														instance = (created = new global::Proto.SimpleBulletInfo());
														ProtoBuf.ProtoReader.NoteObject(created, reader);
													}
													instance.SpecialEff = reader.ReadBoolean();
												}
											} else {
												if (instance == null) {
													global::Proto.SimpleBulletInfo created;
													instance = (created = new global::Proto.SimpleBulletInfo());
													ProtoBuf.ProtoReader.NoteObject(created, reader);
												}
												// The existing TimeLine is passed into the nested
												// Read, so when field 9 appears more than once the
												// later occurrences update the same object; a null
												// existing value makes the nested Read create one.
												global::Proto.BulletTimeLine existingTimeLine = instance.TimeLine;
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
												global::Proto.BulletTimeLine readTimeLine = ProtobufSerializerse.Read(existingTimeLine, reader);
												ProtoBuf.ProtoReader.EndSubItem(token, reader);
												timeLine = readTimeLine;
												// The result is stored only when non-null, so an
												// existing TimeLine is never overwritten with null.
												if (timeLine != null) {
													instance.TimeLine = timeLine;
												}
											}
										} else {
											if (instance == null) {
												global::Proto.SimpleBulletInfo created;
												instance = (created = new global::Proto.SimpleBulletInfo());
												ProtoBuf.ProtoReader.NoteObject(created, reader);
											}
											instance.SourceLeft = reader.ReadBoolean();
										}
									} else {
										if (instance == null) {
											global::Proto.SimpleBulletInfo created;
											instance = (created = new global::Proto.SimpleBulletInfo());
											ProtoBuf.ProtoReader.NoteObject(created, reader);
										}
										// Level follows the same merge pattern: the existing
										// NullInt, or null, goes into the nested Read, and a
										// non-null result is stored back.
										global::Proto.NullInt existingLevel = instance.Level;
										ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
										global::Proto.NullInt readLevel = ProtobufSerializerse.Read(existingLevel, reader);
										ProtoBuf.ProtoReader.EndSubItem(token2, reader);
										level = readLevel;
										if (level != null) {
											instance.Level = level;
										}
									}
								} else {
									if (instance == null) {
										global::Proto.SimpleBulletInfo created;
										instance = (created = new global::Proto.SimpleBulletInfo());
										ProtoBuf.ProtoReader.NoteObject(created, reader);
									}
									instance.Skilled = reader.ReadBoolean();
								}
							} else {
								if (instance == null) {
									global::Proto.SimpleBulletInfo created;
									instance = (created = new global::Proto.SimpleBulletInfo());
									ProtoBuf.ProtoReader.NoteObject(created, reader);
								}
								global::Proto.Vel_x100 existingVelocity = instance.Velocity;
								ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
								global::Proto.Vel_x100 readVelocity = ProtobufSerializerse.Read(existingVelocity, reader);
								ProtoBuf.ProtoReader.EndSubItem(token3, reader);
								velocity = readVelocity;
								if (velocity != null) {
									instance.Velocity = velocity;
								}
							}
						} else {
							if (instance == null) {
								global::Proto.SimpleBulletInfo created;
								instance = (created = new global::Proto.SimpleBulletInfo());
								ProtoBuf.ProtoReader.NoteObject(created, reader);
							}
							global::Proto.Vec2_x100 existingFirePos = instance.FirePos;
							ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
							global::Proto.Vec2_x100 readFirePos = ProtobufSerializerse.Read(existingFirePos, reader);
							ProtoBuf.ProtoReader.EndSubItem(token4, reader);
							firePos = readFirePos;
							if (firePos != null) {
								instance.FirePos = firePos;
							}
						}
					} else {
						if (instance == null) {
							global::Proto.SimpleBulletInfo created;
							instance = (created = new global::Proto.SimpleBulletInfo());
							ProtoBuf.ProtoReader.NoteObject(created, reader);
						}
						// The current Start array is handed to AppendBytes, and the property
						// changes only when a non-null array is returned.
						bytes = ProtoBuf.ProtoReader.AppendBytes(instance.Start, reader);
						if (bytes != null) {
							instance.Start = bytes;
						}
					}
				} else {
					if (instance == null) {
						global::Proto.SimpleBulletInfo created;
						instance = (created = new global::Proto.SimpleBulletInfo());
						ProtoBuf.ProtoReader.NoteObject(created, reader);
					}
					instance.Type = reader.ReadInt32();
				}
			} else {
				if (instance == null) {
					global::Proto.SimpleBulletInfo created;
					instance = (created = new global::Proto.SimpleBulletInfo());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				instance.ID = reader.ReadInt32();
			}
		}
		if (instance == null) {
			global::Proto.SimpleBulletInfo created;
			instance = (created = new global::Proto.SimpleBulletInfo());
			ProtoBuf.ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}
	/// <summary>
	/// Writes a State's four fields in order 1 to 4, omitting zero integers and a null StartTime
	/// array.
	/// </summary>
	private static void Write(Proto.State instance, ProtoBuf.ProtoWriter writer) {
		if (!object.ReferenceEquals(instance.GetType(), typeof(global::Proto.State))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.State), instance.GetType());
		}
		int current = instance.Current;
		if (current != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(current, writer);
		}
		byte[] startTime = instance.StartTime;
		if (startTime != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteBytes(startTime, writer);
		}
		int skillLevel = instance.SkillLevel;
		if (skillLevel != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(skillLevel, writer);
		}
		float stateLifeTime = instance.StateLifeTime;
		// StateLifeTime is written as a 4-byte Fixed32 value under header (4 << 3) | 5 = 0x25.
		// Because -0f compares equal to 0f it is skipped as well, whereas NaN compares unequal to
		// 0f and is written.
		if (stateLifeTime != 0f) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(stateLifeTime, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads a State: Current and SkillLevel as varints, StartTime as bytes, StateLifeTime as a
	/// Fixed32 single, and any other field as extension data.
	/// </summary>
	private static global::Proto.State Read(Proto.State instance, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (num != 4) {
							if (instance == null) {
								global::Proto.State created;
								instance = (created = new global::Proto.State());
								ProtoBuf.ProtoReader.NoteObject(created, reader);
							}
							reader.AppendExtensionData(instance);
						} else {
							if (instance == null) {
								global::Proto.State created;
								instance = (created = new global::Proto.State());
								ProtoBuf.ProtoReader.NoteObject(created, reader);
							}
							// ReadSingle reads the Fixed32 payload written by WriteSingle in the
							// State writer, so both sides must agree on this encoding for field 4.
							instance.StateLifeTime = reader.ReadSingle();
						}
					} else {
						if (instance == null) {
							global::Proto.State created;
							instance = (created = new global::Proto.State());
							ProtoBuf.ProtoReader.NoteObject(created, reader);
						}
						instance.SkillLevel = reader.ReadInt32();
					}
				} else {
					if (instance == null) {
						global::Proto.State created;
						instance = (created = new global::Proto.State());
						ProtoBuf.ProtoReader.NoteObject(created, reader);
					}
					// StartTime follows the same pattern as the other byte fields: the existing
					// array goes to AppendBytes and only a non-null result replaces it.
					byte[] array = ProtoBuf.ProtoReader.AppendBytes(instance.StartTime, reader);
					if (array != null) {
						instance.StartTime = array;
					}
				}
			} else {
				if (instance == null) {
					global::Proto.State created;
					instance = (created = new global::Proto.State());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				instance.Current = reader.ReadInt32();
			}
		}
		if (instance == null) {
			global::Proto.State created;
			instance = (created = new global::Proto.State());
			ProtoBuf.ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}
	/// <summary>
	/// Writes a SyncInfo as at most two varint fields, Type as field 1 and Order as field 2, each
	/// omitted when 0, followed by any stored extension data.
	/// </summary>
	private static void Write(Proto.SyncInfo instance, ProtoBuf.ProtoWriter writer) {
		if (!object.ReferenceEquals(instance.GetType(), typeof(global::Proto.SyncInfo))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.SyncInfo), instance.GetType());
		}
		int type = instance.Type;
		if (type != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(type, writer);
		}
		int order = instance.Order;
		if (order != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(order, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads a SyncInfo. Type and Order start at their defaults and are set only by the fields
	/// present, so a message with neither field returns an object with both left unset.
	/// </summary>
	private static global::Proto.SyncInfo Read(Proto.SyncInfo instance, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (instance == null) {
						global::Proto.SyncInfo created;
						instance = (created = new global::Proto.SyncInfo());
						ProtoBuf.ProtoReader.NoteObject(created, reader);
					}
					reader.AppendExtensionData(instance);
				} else {
					if (instance == null) {
						global::Proto.SyncInfo created;
						instance = (created = new global::Proto.SyncInfo());
						ProtoBuf.ProtoReader.NoteObject(created, reader);
					}
					instance.Order = reader.ReadInt32();
				}
			} else {
				if (instance == null) {
					global::Proto.SyncInfo created;
					instance = (created = new global::Proto.SyncInfo());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				instance.Type = reader.ReadInt32();
			}
		}
		if (instance == null) {
			global::Proto.SyncInfo created;
			instance = (created = new global::Proto.SyncInfo());
			ProtoBuf.ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}
	/// <summary>
	/// Writes a Technology as varint fields ID (1) and Level (2), each omitted when 0, then its
	/// extension data.
	/// </summary>
	private static void Write(Proto.Technology instance, ProtoBuf.ProtoWriter writer) {
		if (!object.ReferenceEquals(instance.GetType(), typeof(global::Proto.Technology))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.Technology), instance.GetType());
		}
		int id = instance.ID;
		if (id != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		}
		int level = instance.Level;
		if (level != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
	/// <summary>
	/// Reads a Technology: field 1 sets ID, field 2 sets Level, the last occurrence of each wins,
	/// and every other field number is kept as extension data.
	/// </summary>
	private static global::Proto.Technology Read(Proto.Technology instance, ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (instance == null) {
						global::Proto.Technology created;
						instance = (created = new global::Proto.Technology());
						ProtoBuf.ProtoReader.NoteObject(created, reader);
					}
					reader.AppendExtensionData(instance);
				} else {
					if (instance == null) {
						global::Proto.Technology created;
						instance = (created = new global::Proto.Technology());
						ProtoBuf.ProtoReader.NoteObject(created, reader);
					}
					instance.Level = reader.ReadInt32();
				}
			} else {
				if (instance == null) {
					global::Proto.Technology created;
					instance = (created = new global::Proto.Technology());
					ProtoBuf.ProtoReader.NoteObject(created, reader);
				}
				instance.ID = reader.ReadInt32();
			}
		}
		if (instance == null) {
			global::Proto.Technology created;
			instance = (created = new global::Proto.Technology());
			ProtoBuf.ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}
	/// <summary>
	/// Writes a TechnologysDic as every key under field 1, each as an unpacked varint, then every
	/// Technology under field 2 as a length-delimited sub-message, then extension data.
	/// </summary>
	private static void Write(Proto.TechnologysDic instance, ProtoBuf.ProtoWriter writer) {
		if (!object.ReferenceEquals(instance.GetType(), typeof(global::Proto.TechnologysDic))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Proto.TechnologysDic), instance.GetType());
		}
		// Keys are written unpacked, one header per value; the ShopDic reader accepts this form as
		// well as the packed form.
		List<int> technologysKeys = instance.TechnologysKeys;
		if (technologysKeys != null) {
			List<int>.Enumerator enumerator = technologysKeys.GetEnumerator();
			while (enumerator.MoveNext()) {
				int current = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(current, writer);
			}
		}
		// A null TechnologyValues list writes no field-2 entries; each non-null element recurses
		// into the Technology writer inside its own sub-item.
		List<global::Proto.Technology> technologyValues = instance.TechnologyValues;
		if (technologyValues != null) {
			List<global::Proto.Technology>.Enumerator enumerator2 = technologyValues.GetEnumerator();
			while (enumerator2.MoveNext()) {
				global::Proto.Technology current2 = enumerator2.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
				ProtobufSerializerse.Write(current2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Extension data follows the known fields, as in every other writer.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
}
