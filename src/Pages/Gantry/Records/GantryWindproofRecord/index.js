// Lists the wind-proof records that match the filter form; a blank field is left out, matching any.
const filter = document.getElementById('filter');
const states = document.getElementById('records').dataset;

function load() {
    fillTable('records', '/api/gantry/windproof-records?' + new URLSearchParams([...new FormData(filter)].filter(field => field[1])), record =>
        [record.creationTime.replace('T', ' '), record.clientName, record.node, states['state' + record.state]]);
}

filter.onsubmit = event => {
    event.preventDefault();
    load();
};
load();
