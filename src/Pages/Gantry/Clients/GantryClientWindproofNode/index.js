// Lists the terminal's wind-proof nodes that match the filter form; New and Edit open in the dialog.
const filter = document.getElementById('filter');
const pages = '/Gantry/Clients/GantryClientWindproofNode/';

function load() {
    fillTable('nodes', '/api/gantry/windproof-nodes?' + new URLSearchParams(new FormData(filter)), node => [
        node.deviceNo, node.node, node.name, node.remark ?? '',
        modalButton(document.getElementById('nodes').dataset.edit, pages + 'EditModal?ClientId=' + node.clientId + '&Id=' + node.id, load)
    ]);
}

filter.onsubmit = event => {
    event.preventDefault();
    load();
};
document.getElementById('new').onclick = () => openModal(pages + 'CreateModal?ClientId=' + filter.ClientId.value, load);
load();
