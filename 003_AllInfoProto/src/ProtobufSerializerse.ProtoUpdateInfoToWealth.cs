/*
 * Converts a set of message types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter. Each Write emits its known fields in ascending field number,
 * skipping null sub-objects and zero numbers, then appends any unknown fields stored on the
 * object. Each Read loops over field headers until the current message ends, creates its target
 * only when needed, and merges incoming fields into it. Nested messages are bracketed by
 * StartSubItem and EndSubItem and dispatched through the overloaded Read and Write methods, so
 * UpdateInfoList reaches UpdateInfo, Vel reaches Vec2 and Vel_x100 reaches Vec2_x100. Each Start
 * call's token must be passed to its matching End call, in nesting order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Proto;

public sealed partial class ProtobufSerializerse : TypeModel
{
	/// <summary>
	/// Reads one UpdateInfo message until ReadFieldHeader returns 0, which marks the end of the
	/// current message or sub-item. The argument a may be null. In that case the instance is
	/// created when the first field arrives, or after the loop if the message was empty, so the
	/// result is never null. When a is supplied, incoming fields merge into it, and fields absent
	/// from the stream keep their current values.
	/// </summary>
	private static UpdateInfo Read(UpdateInfo a, ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c == 1)
			{
				// The new instance is registered with the reader through NoteObject before its
				// field is read. The same guard is repeated in every branch because any field may
				// be the first one in the stream.
				if (null == a)
				{
					UpdateInfo d1 = new UpdateInfo();
					ProtoReader.NoteObject(d1, b);
					a = d1;
				}
				int d2;
				// Field 1 is a varint int32 that is stored directly into IsLeft, and a later
				// field-1 entry overwrites it.
				d2 = b.ReadInt32();
				a.IsLeft = d2;
			}
			else
			{
				if (c == 2)
				{
					if (null == a)
					{
						UpdateInfo d0 = new UpdateInfo();
						ProtoReader.NoteObject(d0, b);
						a = d0;
					}
					// The current Tower is passed to the nested Read so that a second field-2
					// entry merges into the existing object instead of discarding it. Only a
					// non-null result is written back.
					Tower d1 = a.Tower;
					Tower d2;
					// StartSubItem confines reading to the length-prefixed nested message, and
					// EndSubItem moves the reader past it. Without the EndSubItem call, the outer
					// loop would continue inside the nested bytes.
					SubItemToken d3 = ProtoReader.StartSubItem(b);
					d2 = Read(d1, b);
					ProtoReader.EndSubItem(d3, b);
					if (null != d2) a.Tower = d2;
				}
				else
				{
					if (c == 3)
					{
						if (null == a)
						{
							UpdateInfo d0 = new UpdateInfo();
							ProtoReader.NoteObject(d0, b);
							a = d0;
						}
						Energy d1 = a.Energy;
						Energy d2;
						SubItemToken d3 = ProtoReader.StartSubItem(b);
						d2 = Read(d1, b);
						ProtoReader.EndSubItem(d3, b);
						if (null != d2) a.Energy = d2;
					}
					else
					{
						if (c == 4)
						{
							if (null == a)
							{
								UpdateInfo d0 = new UpdateInfo();
								ProtoReader.NoteObject(d0, b);
								a = d0;
							}
							Wrath d1 = a.Wrath;
							Wrath d2;
							SubItemToken d3 = ProtoReader.StartSubItem(b);
							d2 = Read(d1, b);
							ProtoReader.EndSubItem(d3, b);
							if (null != d2) a.Wrath = d2;
						}
						else
						{
							if (c == 5)
							{
								if (null == a)
								{
									UpdateInfo d0 = new UpdateInfo();
									ProtoReader.NoteObject(d0, b);
									a = d0;
								}
								// Fields 5, 7, 8 and 12 share the NullInt message type. Each one
								// is merged into its own property the same way.
								NullInt d1 = a.ExchangeIndex;
								NullInt d2;
								SubItemToken d3 = ProtoReader.StartSubItem(b);
								d2 = Read(d1, b);
								ProtoReader.EndSubItem(d3, b);
								if (null != d2) a.ExchangeIndex = d2;
							}
							else
							{
								if (c == 6)
								{
									if (null == a)
									{
										UpdateInfo d0 = new UpdateInfo();
										ProtoReader.NoteObject(d0, b);
										a = d0;
									}
									Aim d1 = a.AimState;
									Aim d2;
									SubItemToken d3 = ProtoReader.StartSubItem(b);
									d2 = Read(d1, b);
									ProtoReader.EndSubItem(d3, b);
									if (null != d2) a.AimState = d2;
								}
								else
								{
									if (c == 7)
									{
										if (null == a)
										{
											UpdateInfo d0 = new UpdateInfo();
											ProtoReader.NoteObject(d0, b);
											a = d0;
										}
										NullInt d1 = a.SkillState;
										NullInt d2;
										SubItemToken d3 = ProtoReader.StartSubItem(b);
										d2 = Read(d1, b);
										ProtoReader.EndSubItem(d3, b);
										if (null != d2) a.SkillState = d2;
									}
									else
									{
										if (c == 8)
										{
											if (null == a)
											{
												UpdateInfo d0 = new UpdateInfo();
												ProtoReader.NoteObject(d0, b);
												a = d0;
											}
											NullInt d1 = a.AimValue;
											NullInt d2;
											SubItemToken d3 = ProtoReader.StartSubItem(b);
											d2 = Read(d1, b);
											ProtoReader.EndSubItem(d3, b);
											if (null != d2) a.AimValue = d2;
										}
										else
										{
											if (c == 9)
											{
												if (null == a)
												{
													UpdateInfo d0 = new UpdateInfo();
													ProtoReader.NoteObject(d0, b);
													a = d0;
												}
												HPGroup d1 = a.HpGroup;
												HPGroup d2;
												SubItemToken d3 = ProtoReader.StartSubItem(b);
												d2 = Read(d1, b);
												ProtoReader.EndSubItem(d3, b);
												if (null != d2) a.HpGroup = d2;
											}
											else
											{
												if (c == 10)
												{
													if (null == a)
													{
														UpdateInfo d0 = new UpdateInfo();
														ProtoReader.NoteObject(d0, b);
														a = d0;
													}
													List<Bonus> d1 = a.BonusList;
													if (null == d1) d1 = new List<Bonus>();
													{
														// This is a repeated field. The first element's
														// header is already consumed, so the do loop reads
														// one element, then TryReadFieldHeader consumes the
														// next header only if it is field 10 again. For
														// example, three consecutive field-10 entries run
														// the body three times. A header with another number
														// is left for the outer loop.
														int d3 = b.FieldNumber;
														do {
															List<Bonus> d2 = d1;
															SubItemToken d4 = ProtoReader.StartSubItem(b);
															// Passing null makes each element a fresh Bonus, so
															// consecutive elements never merge into one another.
															Bonus d5 = Read((Bonus)null, b);
															ProtoReader.EndSubItem(d4, b);
															d2.Add(d5);
														} while (b.TryReadFieldHeader(d3));
													}
												}
												else
												{
													if (c == 11)
													{
														if (null == a)
														{
															UpdateInfo d0 = new UpdateInfo();
															ProtoReader.NoteObject(d0, b);
															a = d0;
														}
														HitResult d1 = a.HitResult;
														HitResult d2;
														SubItemToken d3 = ProtoReader.StartSubItem(b);
														d2 = Read(d1, b);
														ProtoReader.EndSubItem(d3, b);
														if (null != d2) a.HitResult = d2;
													}
													else
													{
														if (c == 12)
														{
															if (null == a)
															{
																UpdateInfo d0 = new UpdateInfo();
																ProtoReader.NoteObject(d0, b);
																a = d0;
															}
															NullInt d1 = a.Emoji;
															NullInt d2;
															SubItemToken d3 = ProtoReader.StartSubItem(b);
															d2 = Read(d1, b);
															ProtoReader.EndSubItem(d3, b);
															if (null != d2) a.Emoji = d2;
														}
														else
														{
															if (c == 13)
															{
																if (null == a)
																{
																	UpdateInfo d0 = new UpdateInfo();
																	ProtoReader.NoteObject(d0, b);
																	a = d0;
																}
																State d1 = a.state;
																State d2;
																SubItemToken d3 = ProtoReader.StartSubItem(b);
																d2 = Read(d1, b);
																ProtoReader.EndSubItem(d3, b);
																if (null != d2) a.state = d2;
															}
															else
															{
																if (c == 14)
																{
																	if (null == a)
																	{
																		UpdateInfo d0 = new UpdateInfo();
																		ProtoReader.NoteObject(d0, b);
																		a = d0;
																	}
																	// Field 14 follows the same repeated pattern as
																	// field 10, adding one new BuffText per consecutive
																	// field-14 entry.
																	List<BuffText> d1 = a.Text;
																	if (null == d1) d1 = new List<BuffText>();
																	{
																		int d3 = b.FieldNumber;
																		do {
																			List<BuffText> d2 = d1;
																			SubItemToken d4 = ProtoReader.StartSubItem(b);
																			BuffText d5 = Read((BuffText)null, b);
																			ProtoReader.EndSubItem(d4, b);
																			d2.Add(d5);
																		} while (b.TryReadFieldHeader(d3));
																	}
																}
																else
																{
																	// Any other field number is kept on the instance as
																	// extension data instead of being discarded.
																	if (null == a)
																	{
																		UpdateInfo d1 = new UpdateInfo();
																		ProtoReader.NoteObject(d1, b);
																		a = d1;
																	}
																	b.AppendExtensionData(a);
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// An empty message, where the loop never runs, still produces a new instance registered
		// with NoteObject.
		if (null == a)
		{
			UpdateInfo d1 = new UpdateInfo();
			ProtoReader.NoteObject(d1, b);
			a = d1;
		}
		return a;
	}
	/// <summary>
	/// Writes an UpdateInfoList. The argument a must be non-null because GetType is called on it.
	/// An instance of a derived type is rejected by ThrowUnexpectedSubtype, since only this exact
	/// type's fields are written here. Fields 1 to 5 are all length-delimited (WireType.String).
	/// </summary>
	private static void Write(UpdateInfoList a, ProtoWriter b)
	{
		if (typeof(UpdateInfoList) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(UpdateInfoList), a.GetType());
		{
			List<UpdateInfo> d1 = a.List;
			if (null != d1)
			{
				// Each list element becomes its own field-1 entry, so three items produce three
				// headers in list order. A null or empty list writes nothing.
				List<UpdateInfo>.Enumerator d3 = d1.GetEnumerator();
				while (d3.MoveNext())
				{
					UpdateInfo d2 = d3.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					// StartSubItem and EndSubItem bracket the nested Write so that the element
					// goes out as a length-prefixed block. The token from Start must reach the
					// matching End before the next field is written.
					SubItemToken d4 = ProtoWriter.StartSubItem(d2, b);
					Write(d2, b);
					ProtoWriter.EndSubItem(d4, b);
				}
			}
		}
		{
			// Fields 2 to 5 are single sub-messages written only when non-null. When one is
			// absent, a reader merging into an existing object keeps its old value for that field.
			RoundResult d1 = a.RoundResult;
			if (null != d1)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				SubItemToken d3 = ProtoWriter.StartSubItem(d1, b);
				Write(d1, b);
				ProtoWriter.EndSubItem(d3, b);
			}
		}
		{
			Bullets d1 = a.BulletInfo;
			if (null != d1)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				SubItemToken d3 = ProtoWriter.StartSubItem(d1, b);
				Write(d1, b);
				ProtoWriter.EndSubItem(d3, b);
			}
		}
		{
			EffShows d1 = a.Effs;
			if (null != d1)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, b);
				SubItemToken d3 = ProtoWriter.StartSubItem(d1, b);
				Write(d1, b);
				ProtoWriter.EndSubItem(d3, b);
			}
		}
		{
			BuffBalls d1 = a.BuffBalls;
			if (null != d1)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, b);
				SubItemToken d3 = ProtoWriter.StartSubItem(d1, b);
				Write(d1, b);
				ProtoWriter.EndSubItem(d3, b);
			}
		}
		// Unknown fields captured by an earlier Read are appended after the known ones, so a
		// read-then-write round trip keeps them.
		ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Mirrors the Write above. Field 1 collects UpdateInfo items, fields 2 to 5 merge into their
	/// existing sub-objects, other numbers become extension data, and a non-null instance is always
	/// returned.
	/// </summary>
	private static UpdateInfoList Read(UpdateInfoList a, ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c == 1)
			{
				if (null == a)
				{
					UpdateInfoList d0 = new UpdateInfoList();
					ProtoReader.NoteObject(d0, b);
					a = d0;
				}
				// Consecutive field-1 entries are consumed by the do loop below.
				// TryReadFieldHeader stops it at the first header with a different number.
				List<UpdateInfo> d1 = a.List;
				if (null == d1) d1 = new List<UpdateInfo>();
				{
					int d3 = b.FieldNumber;
					do {
						List<UpdateInfo> d2 = d1;
						SubItemToken d4 = ProtoReader.StartSubItem(b);
						// Passing null makes each element a fresh UpdateInfo, built by the
						// UpdateInfo Read at the top of this file.
						UpdateInfo d5 = Read((UpdateInfo)null, b);
						ProtoReader.EndSubItem(d4, b);
						d2.Add(d5);
					} while (b.TryReadFieldHeader(d3));
				}
			}
			else
			{
				if (c == 2)
				{
					if (null == a)
					{
						UpdateInfoList d0 = new UpdateInfoList();
						ProtoReader.NoteObject(d0, b);
						a = d0;
					}
					// As in UpdateInfo, the existing RoundResult is passed in so that repeated
					// field-2 entries merge into one object.
					RoundResult d1 = a.RoundResult;
					RoundResult d2;
					SubItemToken d3 = ProtoReader.StartSubItem(b);
					d2 = Read(d1, b);
					ProtoReader.EndSubItem(d3, b);
					if (null != d2) a.RoundResult = d2;
				}
				else
				{
					if (c == 3)
					{
						if (null == a)
						{
							UpdateInfoList d0 = new UpdateInfoList();
							ProtoReader.NoteObject(d0, b);
							a = d0;
						}
						Bullets d1 = a.BulletInfo;
						Bullets d2;
						SubItemToken d3 = ProtoReader.StartSubItem(b);
						d2 = Read(d1, b);
						ProtoReader.EndSubItem(d3, b);
						if (null != d2) a.BulletInfo = d2;
					}
					else
					{
						if (c == 4)
						{
							if (null == a)
							{
								UpdateInfoList d0 = new UpdateInfoList();
								ProtoReader.NoteObject(d0, b);
								a = d0;
							}
							EffShows d1 = a.Effs;
							EffShows d2;
							SubItemToken d3 = ProtoReader.StartSubItem(b);
							d2 = Read(d1, b);
							ProtoReader.EndSubItem(d3, b);
							if (null != d2) a.Effs = d2;
						}
						else
						{
							if (c == 5)
							{
								if (null == a)
								{
									UpdateInfoList d0 = new UpdateInfoList();
									ProtoReader.NoteObject(d0, b);
									a = d0;
								}
								BuffBalls d1 = a.BuffBalls;
								BuffBalls d2;
								SubItemToken d3 = ProtoReader.StartSubItem(b);
								d2 = Read(d1, b);
								ProtoReader.EndSubItem(d3, b);
								if (null != d2) a.BuffBalls = d2;
							}
							else
							{
								// Unrecognised field numbers are preserved as extension data on
								// the list object.
								if (null == a)
								{
									UpdateInfoList d1 = new UpdateInfoList();
									ProtoReader.NoteObject(d1, b);
									a = d1;
								}
								b.AppendExtensionData(a);
							}
						}
					}
				}
			}
		}
		if (null == a)
		{
			UpdateInfoList d1 = new UpdateInfoList();
			ProtoReader.NoteObject(d1, b);
			a = d1;
		}
		return a;
	}
	/// <summary>
	/// Writes x and y as 4-byte floats (Fixed32), omitting any value equal to 0. For x = 0 and y =
	/// 1.5, only field 2 is written: header byte 0x15 ((2 &lt;&lt; 3) | 5) followed by four bytes.
	/// Reading that back leaves x at the target's current value. -0f compares equal to 0, so it is
	/// omitted as well, while NaN compares unequal and is written.
	/// </summary>
	private static void Write(V2 a, ProtoWriter b)
	{
		if (typeof(V2) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(V2), a.GetType());
		{
			float d1 = a.x;
			if (0.000000f != d1)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
				ProtoWriter.WriteSingle(d1, b);
			}
		}
		{
			float d1 = a.y;
			if (0.000000f != d1)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
				ProtoWriter.WriteSingle(d1, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Accepts fields 1 and 2 in any order. A repeated field overwrites the earlier value, so the
	/// last occurrence wins.
	/// </summary>
	private static V2 Read(V2 a, ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c == 1)
			{
				if (null == a)
				{
					V2 d1 = new V2();
					ProtoReader.NoteObject(d1, b);
					a = d1;
				}
				float d2;
				d2 = b.ReadSingle();
				a.x = d2;
			}
			else
			{
				if (c == 2)
				{
					if (null == a)
					{
						V2 d1 = new V2();
						ProtoReader.NoteObject(d1, b);
						a = d1;
					}
					float d2;
					d2 = b.ReadSingle();
					a.y = d2;
				}
				else
				{
					if (null == a)
					{
						V2 d1 = new V2();
						ProtoReader.NoteObject(d1, b);
						a = d1;
					}
					b.AppendExtensionData(a);
				}
			}
		}
		if (null == a)
		{
			V2 d1 = new V2();
			ProtoReader.NoteObject(d1, b);
			a = d1;
		}
		return a;
	}
	/// <summary>
	/// Same layout as V2: fields 1 and 2 are Fixed32 floats with zeros omitted. This is the type
	/// Vel nests for Speed and Acceleration.
	/// </summary>
	private static void Write(Vec2 a, ProtoWriter b)
	{
		if (typeof(Vec2) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(Vec2), a.GetType());
		{
			float d1 = a.x;
			if (0.000000f != d1)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
				ProtoWriter.WriteSingle(d1, b);
			}
		}
		{
			float d1 = a.y;
			if (0.000000f != d1)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
				ProtoWriter.WriteSingle(d1, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Same loop as the V2 Read. Missing coordinates keep the target's values, and a fresh instance
	/// is returned when a is null.
	/// </summary>
	private static Vec2 Read(Vec2 a, ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c == 1)
			{
				if (null == a)
				{
					Vec2 d1 = new Vec2();
					ProtoReader.NoteObject(d1, b);
					a = d1;
				}
				float d2;
				d2 = b.ReadSingle();
				a.x = d2;
			}
			else
			{
				if (c == 2)
				{
					if (null == a)
					{
						Vec2 d1 = new Vec2();
						ProtoReader.NoteObject(d1, b);
						a = d1;
					}
					float d2;
					d2 = b.ReadSingle();
					a.y = d2;
				}
				else
				{
					if (null == a)
					{
						Vec2 d1 = new Vec2();
						ProtoReader.NoteObject(d1, b);
						a = d1;
					}
					b.AppendExtensionData(a);
				}
			}
		}
		if (null == a)
		{
			Vec2 d1 = new Vec2();
			ProtoReader.NoteObject(d1, b);
			a = d1;
		}
		return a;
	}
	/// <summary>
	/// Integer counterpart of Vec2. It writes x and y as varint int32 values (WireType.Variant) and
	/// skips them when 0. A value from 0 to 127 takes one byte; for example, x = 100 encodes as
	/// header 0x08 then 0x64. A negative int32 is sign-extended to ten bytes.
	/// </summary>
	private static void Write(Vec2_x100 a, ProtoWriter b)
	{
		if (typeof(Vec2_x100) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(Vec2_x100), a.GetType());
		{
			int d1 = a.x;
			if (0 != d1)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(d1, b);
			}
		}
		{
			int d1 = a.y;
			if (0 != d1)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(d1, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// ReadInt32 decodes the varints written above. Each field overwrites its property, and absent
	/// fields keep the target's values.
	/// </summary>
	private static Vec2_x100 Read(Vec2_x100 a, ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c == 1)
			{
				if (null == a)
				{
					Vec2_x100 d1 = new Vec2_x100();
					ProtoReader.NoteObject(d1, b);
					a = d1;
				}
				int d2;
				d2 = b.ReadInt32();
				a.x = d2;
			}
			else
			{
				if (c == 2)
				{
					if (null == a)
					{
						Vec2_x100 d1 = new Vec2_x100();
						ProtoReader.NoteObject(d1, b);
						a = d1;
					}
					int d2;
					d2 = b.ReadInt32();
					a.y = d2;
				}
				else
				{
					if (null == a)
					{
						Vec2_x100 d1 = new Vec2_x100();
						ProtoReader.NoteObject(d1, b);
						a = d1;
					}
					b.AppendExtensionData(a);
				}
			}
		}
		if (null == a)
		{
			Vec2_x100 d1 = new Vec2_x100();
			ProtoReader.NoteObject(d1, b);
			a = d1;
		}
		return a;
	}
	/// <summary>
	/// Writes Speed and Acceleration as nested Vec2 messages under fields 1 and 2, each only when
	/// non-null. A Vec2 with both coordinates 0 and no stored extra fields still emits a header
	/// with a zero length. That reads back as a non-null Vec2 rather than a missing one.
	/// </summary>
	private static void Write(Vel a, ProtoWriter b)
	{
		if (typeof(Vel) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(Vel), a.GetType());
		{
			Vec2 d1 = a.Speed;
			if (null != d1)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				SubItemToken d2 = ProtoWriter.StartSubItem(d1, b);
				Write(d1, b);
				ProtoWriter.EndSubItem(d2, b);
			}
		}
		{
			Vec2 d1 = a.Acceleration;
			if (null != d1)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				SubItemToken d2 = ProtoWriter.StartSubItem(d1, b);
				Write(d1, b);
				ProtoWriter.EndSubItem(d2, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Existing Speed and Acceleration objects are handed to the Vec2 Read so their coordinates are
	/// updated in place. That Read always returns an instance, so the null check before each
	/// assignment always passes here.
	/// </summary>
	private static Vel Read(Vel a, ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c == 1)
			{
				if (null == a)
				{
					Vel d0 = new Vel();
					ProtoReader.NoteObject(d0, b);
					a = d0;
				}
				Vec2 d1 = a.Speed;
				Vec2 d2;
				SubItemToken d3 = ProtoReader.StartSubItem(b);
				d2 = Read(d1, b);
				ProtoReader.EndSubItem(d3, b);
				if (null != d2) a.Speed = d2;
			}
			else
			{
				if (c == 2)
				{
					if (null == a)
					{
						Vel d0 = new Vel();
						ProtoReader.NoteObject(d0, b);
						a = d0;
					}
					Vec2 d1 = a.Acceleration;
					Vec2 d2;
					SubItemToken d3 = ProtoReader.StartSubItem(b);
					d2 = Read(d1, b);
					ProtoReader.EndSubItem(d3, b);
					if (null != d2) a.Acceleration = d2;
				}
				else
				{
					if (null == a)
					{
						Vel d1 = new Vel();
						ProtoReader.NoteObject(d1, b);
						a = d1;
					}
					b.AppendExtensionData(a);
				}
			}
		}
		if (null == a)
		{
			Vel d1 = new Vel();
			ProtoReader.NoteObject(d1, b);
			a = d1;
		}
		return a;
	}
	/// <summary>
	/// Same shape as Vel, with Vec2_x100 children, so the integer coordinates travel as varints
	/// inside length-prefixed fields 1 and 2.
	/// </summary>
	private static void Write(Vel_x100 a, ProtoWriter b)
	{
		if (typeof(Vel_x100) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(Vel_x100), a.GetType());
		{
			Vec2_x100 d1 = a.Speed;
			if (null != d1)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				SubItemToken d2 = ProtoWriter.StartSubItem(d1, b);
				Write(d1, b);
				ProtoWriter.EndSubItem(d2, b);
			}
		}
		{
			Vec2_x100 d1 = a.Acceleration;
			if (null != d1)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				SubItemToken d2 = ProtoWriter.StartSubItem(d1, b);
				Write(d1, b);
				ProtoWriter.EndSubItem(d2, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Merges fields 1 and 2 into the existing Vec2_x100 children, or creates them through the
	/// Vec2_x100 Read when they are null.
	/// </summary>
	private static Vel_x100 Read(Vel_x100 a, ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c == 1)
			{
				if (null == a)
				{
					Vel_x100 d0 = new Vel_x100();
					ProtoReader.NoteObject(d0, b);
					a = d0;
				}
				Vec2_x100 d1 = a.Speed;
				Vec2_x100 d2;
				SubItemToken d3 = ProtoReader.StartSubItem(b);
				d2 = Read(d1, b);
				ProtoReader.EndSubItem(d3, b);
				if (null != d2) a.Speed = d2;
			}
			else
			{
				if (c == 2)
				{
					if (null == a)
					{
						Vel_x100 d0 = new Vel_x100();
						ProtoReader.NoteObject(d0, b);
						a = d0;
					}
					Vec2_x100 d1 = a.Acceleration;
					Vec2_x100 d2;
					SubItemToken d3 = ProtoReader.StartSubItem(b);
					d2 = Read(d1, b);
					ProtoReader.EndSubItem(d3, b);
					if (null != d2) a.Acceleration = d2;
				}
				else
				{
					if (null == a)
					{
						Vel_x100 d1 = new Vel_x100();
						ProtoReader.NoteObject(d1, b);
						a = d1;
					}
					b.AppendExtensionData(a);
				}
			}
		}
		if (null == a)
		{
			Vel_x100 d1 = new Vel_x100();
			ProtoReader.NoteObject(d1, b);
			a = d1;
		}
		return a;
	}
	/// <summary>
	/// Writes Coin, Fame and Rank as varint fields 1 to 3, skipping zeros. For example, Coin = 0,
	/// Fame = 5, Rank = 0 emits only 0x10 0x05. Because zeros are never written, merging this
	/// output into an existing Wealth cannot reset a nonzero property to 0.
	/// </summary>
	private static void Write(Wealth a, ProtoWriter b)
	{
		if (typeof(Wealth) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(Wealth), a.GetType());
		{
			int d1 = a.Coin;
			if (0 != d1)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(d1, b);
			}
		}
		{
			int d1 = a.Fame;
			if (0 != d1)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(d1, b);
			}
		}
		{
			int d1 = a.Rank;
			if (0 != d1)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(d1, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Updates a, or a new Wealth when a is null. Each of fields 1 to 3 overwrites its property, so
	/// the last of any repeated entries wins, and other numbers are kept as extension data.
	/// </summary>
	private static Wealth Read(Wealth a, ProtoReader b)
	{
		int c;
		while ((c = b.ReadFieldHeader()) > 0)
		{
			if (c == 1)
			{
				if (null == a)
				{
					Wealth d1 = new Wealth();
					ProtoReader.NoteObject(d1, b);
					a = d1;
				}
				int d2;
				d2 = b.ReadInt32();
				a.Coin = d2;
			}
			else
			{
				if (c == 2)
				{
					if (null == a)
					{
						Wealth d1 = new Wealth();
						ProtoReader.NoteObject(d1, b);
						a = d1;
					}
					int d2;
					d2 = b.ReadInt32();
					a.Fame = d2;
				}
				else
				{
					if (c == 3)
					{
						if (null == a)
						{
							Wealth d1 = new Wealth();
							ProtoReader.NoteObject(d1, b);
							a = d1;
						}
						int d2;
						d2 = b.ReadInt32();
						a.Rank = d2;
					}
					else
					{
						if (null == a)
						{
							Wealth d1 = new Wealth();
							ProtoReader.NoteObject(d1, b);
							a = d1;
						}
						b.AppendExtensionData(a);
					}
				}
			}
		}
		// A message with no fields still returns a new Wealth registered with NoteObject, never
		// null.
		if (null == a)
		{
			Wealth d1 = new Wealth();
			ProtoReader.NoteObject(d1, b);
			a = d1;
		}
		return a;
	}
}
