using System.Collections.Generic;
using Android.Runtime;

namespace MaterialCalendarLibrary
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/interface[@name='OnRangeSelectedListener']"
	[Register ("com/prolificinteractive/materialcalendarview/OnRangeSelectedListener", "", "MaterialCalendarLibrary.IOnRangeSelectedListenerInvoker")]
	public interface IOnRangeSelectedListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/interface[@name='OnRangeSelectedListener']/method[@name='onRangeSelected' and count(parameter)=2 and parameter[1][@type='com.prolificinteractive.materialcalendarview.MaterialCalendarView'] and parameter[2][@type='java.util.List&lt;com.prolificinteractive.materialcalendarview.CalendarDay&gt;']]"
		[Register ("onRangeSelected", "(Lcom/prolificinteractive/materialcalendarview/MaterialCalendarView;Ljava/util/List;)V", "GetOnRangeSelected_Lcom_prolificinteractive_materialcalendarview_MaterialCalendarView_Ljava_util_List_Handler:MaterialCalendarLibrary.IOnRangeSelectedListenerInvoker, CalendaryViewMaterialBindingXamarin")]
		void OnRangeSelected (MaterialCalendarView p0, IList<CalendarDay> p1);
		
	}
}
