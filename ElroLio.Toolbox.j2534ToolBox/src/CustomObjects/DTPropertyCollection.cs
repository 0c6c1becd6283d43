/*
 * A list of CustomProperty items that appears to TypeDescriptor-based consumers, such as property
 * grids, as an object whose properties are those items. Most ICustomTypeDescriptor members defer
 * to TypeDescriptor's default reflection, passing true so that these methods are not called back
 * recursively. GetProperties(Attribute[]) builds one CustomPropertyDescriptor per item instead,
 * and GetPropertyOwner returns the collection as the component those descriptors act on.
 */
namespace ElroLio.Toolbox.j2534ToolBox.CustomObjects
{
    using ElroLio.Toolbox.Core.ExternalData.J2534.I.Extensibility;
    using System;
    using System.Collections;
    using System.ComponentModel;

    public class DTPropertyCollection : CollectionBase, ICustomTypeDescriptor
    {
        public void Add(CustomProperty Value)
        {
            base.List.Add(Value);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
           
             // One descriptor per stored item, in index order; an empty collection yields an empty
             // descriptor collection.
             PropertyDescriptor[] descriptors = new PropertyDescriptor[base.Count];
            for (int i = 0; i < base.Count; i++)
            {
                // The item is copied to a local because the descriptor constructor takes it by
                // ref, and an indexer result can't be passed by ref.
                CustomProperty objectBean = this[i];
                descriptors[i] = new CustomPropertyDescriptor(ref objectBean, attributes);
            }
            return new PropertyDescriptorCollection(descriptors);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // This overload uses default reflection, so it returns the collection's own public
            // properties, not the item descriptors.
            return TypeDescriptor.GetProperties(this, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Removes only the first item whose Name matches by ordinal string equality. Returning
        /// right after the removal keeps the enumerator from advancing over the changed list. If
        /// nothing matches, the collection is left unchanged.
        /// </summary>
        public void Remove(string Name)
        {
            CustomProperty tmpValue;
            
            foreach (CustomProperty tmpValue_loopVariable in base.List)
            {
                tmpValue = tmpValue_loopVariable;
                
                if (tmpValue.Name == Name)
                {
                    base.List.Remove(tmpValue);
                    return;
                }
            }
        }

        public CustomProperty this[int index]
        {
            get
            {
                return (CustomProperty) base.List[index];
            }
            set
            {
                base.List[index] = value;
            }
        }
    }
}
